/*
 * Moves a target along a fixed graph of 13 waypoints, keeps it facing the main camera, and
 * teleports the pin ball when the ball touches it. Waypoint positions come from
 * WayPointMasterScriptPELLATOR through LoadUpWayPoints. SwitchTargetRandom picks each next leg by
 * calling the ComingFromNode method for the node just reached. MainActionLoop, repeated every 0.1
 * s, lerps along that leg until the target arrives and then asks for another. Each enable restarts
 * the loop through SetRandomStartPoint, and OnDisable stops it; a pin ball entering the trigger
 * gets effects and sounds and is moved to a random waypoint, and the target is handed back to the
 * central controller.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TeleportTargetScript : MonoBehaviour
{
    /// <summary>
    /// False until the first OnEnable; later enables use it to call AnimationCyclePlayer.Awake and
    /// show the renderer again.
    /// </summary>
    private bool HasRunBefore;
    
    /// <summary>
    /// Set by ChooseRandomDestination and read in OnTriggerEnter for the arrival effect and the
    /// ball's new position.
    /// </summary>
    private Vector3 TeleportationTarget;

    public int PointValue = 500;

    /// <summary>
    /// The start value is replaced by the first ComingFromNode call before SwitchTargetRandom
    /// measures or moves toward it.
    /// </summary>
    private Vector3 Target = new Vector3(0.03360624f, 0.01661692f, -0.3009318f);
    /// <summary>
    /// MainActionLoop counts the leg as done once the target is nearer than this to Target. Lerp
    /// clamping makes the distance exactly zero once Pos reaches 1.
    /// </summary>
    private float GoalRange = 0.01f;
    /// <summary>
    /// Distance per second, whatever the leg length (see
    /// SwitchTargetRandom).
    /// </summary>
    private float Speed = 0.6f;
    /// <summary>
    /// Fraction of the current leg covered per second. The starting 30 is replaced by
    /// SwitchTargetRandom before MainActionLoop first runs after an enable.
    /// </summary>
    private float InternalSpeed = 30;
    /// <summary>
    /// Overwritten on every leg with the straight-line length from StartingPosition to Target.
    /// </summary>
    public float JourneyDistance = 15;

    public GameObject ScoreBoard;
    public ScoreBoardScript ScoreBoardScript;

    /// <summary>
    /// Found by name on each enable and used by LateUpdate to face the camera.
    /// </summary>
    private Transform MainCameraTransform;

    public CentralControllerScript cc;
    public GameObject MCP;

    public MovingTargetManagerScriptPELLATOR MovingTargetManagerScriptPELLATOR;

    public SoundPlayerPELLATOR SoundPlayerPELLATOR;

    public AnimationCyclePlayerPELLATOR AnimationCyclePlayer;

    private bool ThisFunctionHasRunBefore;

    public Vector3 WayPoint01;
    public Vector3 WayPoint02;
    public Vector3 WayPoint03;
    public Vector3 WayPoint04;
    public Vector3 WayPoint05;
    public Vector3 WayPoint06;
    public Vector3 WayPoint07;
    public Vector3 WayPoint08;
    public Vector3 WayPoint09;
    public Vector3 WayPoint10;
    public Vector3 WayPoint11;
    public Vector3 WayPoint12;
    public Vector3 WayPoint13;

    private Vector3 StartingPosition;

    private int RandomNum;

    private float Pos;

    /// <summary>
    /// Only the ComingFromNode methods change it, and always to a value from 1 to 13, so the switch
    /// in SwitchTargetRandom always finds a case. Starting at 13 makes the first leg leave as if
    /// from node 13.
    /// </summary>
    private int DepartureNodeNumber = 13; //Used for Pathfinding...


    //These two methods are different than other objects. This can't be moved up to the parent class because these
    //objects use extra methods to set them up.
    public void LoadUpWayPoints()
    {
        // Vector3 is a struct, so these are copies taken now; later changes to the master's
        // positions reach this target only after another call.
        WayPoint01 = WayPointMasterScriptPELLATOR.WayPoint01Pos;
        WayPoint02 = WayPointMasterScriptPELLATOR.WayPoint02Pos;
        WayPoint03 = WayPointMasterScriptPELLATOR.WayPoint03Pos;
        WayPoint04 = WayPointMasterScriptPELLATOR.WayPoint04Pos;
        WayPoint05 = WayPointMasterScriptPELLATOR.WayPoint05Pos;
        WayPoint06 = WayPointMasterScriptPELLATOR.WayPoint06Pos;
        WayPoint07 = WayPointMasterScriptPELLATOR.WayPoint07Pos;
        WayPoint08 = WayPointMasterScriptPELLATOR.WayPoint08Pos;
        WayPoint09 = WayPointMasterScriptPELLATOR.WayPoint09Pos;
        WayPoint10 = WayPointMasterScriptPELLATOR.WayPoint10Pos;
        WayPoint11 = WayPointMasterScriptPELLATOR.WayPoint11Pos;
        WayPoint12 = WayPointMasterScriptPELLATOR.WayPoint12Pos;
        WayPoint13 = WayPointMasterScriptPELLATOR.WayPoint13Pos;

    }


    void LateUpdate()
    {
        // Runs after all Update calls each frame, turning the target toward the camera found in
        // OnEnable.
        transform.LookAt(MainCameraTransform);
    }

    public void SetMCPConnection(GameObject MCP)
    {
        this.MCP = MCP;
    }

    public void SetCentralController(CentralControllerScript cc)
    {
        this.cc = cc;
    }



    void Awake()
    {

        // GameObject.Find returns null for a missing or inactive object, so these names must match
        // active scene objects or GetComponent throws.
        MovingTargetManagerScriptPELLATOR = GameObject.Find("TargetControlMaster").GetComponent<MovingTargetManagerScriptPELLATOR>();

        SoundPlayerPELLATOR = GameObject.Find("SoundPlayer").GetComponent<SoundPlayerPELLATOR>();
    }


    
    public void Configure(int StartPoint)
    {
        // The waypoints must be loaded before the switch below reads them.
        LoadUpWayPoints();
        // Integer Random.Range excludes its upper bound, so 1 to 14 gives nodes 1 through 13 with
        // equal chance.
        switch (Random.Range(1, 14))
        {
            // Each case sets StartingPosition to the node, and ComingFromNode picks Target and
            // DepartureNodeNumber from that node's neighbours. Configure itself neither moves the
            // object nor resets Pos or InternalSpeed.
            case 1:
                StartingPosition = WayPoint01;
                ComingFromNode01();
                break;
            case 2:
                StartingPosition = WayPoint02;
                ComingFromNode02();
                break;
            case 3:
                StartingPosition = WayPoint03;
                ComingFromNode03();
                break;
            case 4:
                StartingPosition = WayPoint04;
                ComingFromNode04();
                break;
            case 5:
                StartingPosition = WayPoint05;
                ComingFromNode05();
                break;
            case 6:
                StartingPosition = WayPoint06;
                ComingFromNode06();
                break;
            case 7:
                StartingPosition = WayPoint07;
                ComingFromNode07();
                break;
            case 8:
                StartingPosition = WayPoint08;
                ComingFromNode08();
                break;
            case 9:
                StartingPosition = WayPoint09;
                ComingFromNode09();
                break;
            case 10:
                StartingPosition = WayPoint10;
                ComingFromNode10();
                break;
            case 11:
                StartingPosition = WayPoint11;
                ComingFromNode11();
                break;
            case 12:
                StartingPosition = WayPoint12;
                ComingFromNode12();
                break;
            case 13:
                StartingPosition = WayPoint13;
                ComingFromNode13();
                break;
        }
    }




    void OnEnable()
    {
        //First, get reference to the main camera, since we can't do that in the awake method.
        MainCameraTransform = GameObject.Find("Main Camera").GetComponent<Transform>();

        // IsInvoking with no name is true while any Invoke is pending on this behaviour. Only
        // MainActionLoop is cancelled here, and SetRandomStartPoint starts it again below.
        if (IsInvoking())
        {
            CancelInvoke("MainActionLoop");
        }

        if (HasRunBefore)
        {
            //Call the components that don't run on the second iteration of the OnEnable call.
            AnimationCyclePlayer.Awake();

            // Makes the renderer visible again on every enable after the first.
            GetComponent<Renderer>().enabled = true;
        }
        else if (!HasRunBefore)
        {
            HasRunBefore = true;
        }

        SetRandomStartPoint();
    }


    public void SetRandomStartPoint()
    {
        
       
        // Computes the first leg from the current position before the loop starts, so
        // InternalSpeed and Pos are set by the time MainActionLoop first runs.
        SwitchTargetRandom();
       

        // Delays the appear effect by 0.1 s. OnDisable and ShutDown stop it if the target goes
        // away first.
        StartCoroutine(MakeEffectOnAppear());

        //Reset the timer...
        InvokeRepeating("MainActionLoop", 0f, .100f);
    }



    /// <summary>
    /// Position is set before Pos advances, so the first call after SwitchTargetRandom leaves the
    /// object at StartingPosition. The leg ends when the clamped Lerp reaches Target and the
    /// distance check starts the next leg.
    /// </summary>
    public void MainActionLoop()
    {
        //The movement system...
        transform.position = Vector3.Lerp(StartingPosition, Target, Pos);

        // Each call stands for the 0.1 s between calls.
        Pos += InternalSpeed * 0.1f;


        // While Pos is below 1, the gap is (1 − Pos) times the leg length. For a 2-unit leg at Pos
        // 0.99 that is 0.02, still outside GoalRange, so such a leg ends only once Pos passes 1.
        if (Vector3.Distance(Target, transform.position) < GoalRange)
        {
            SwitchTargetRandom();
        }
    }


    public void SwitchTargetRandom()
    {
        // The new leg begins wherever the object is now, not at the node's stored coordinates.
        StartingPosition = transform.position;
        // DepartureNodeNumber is the node just reached; its ComingFromNode method picks the next
        // Target and updates the number.
        switch (DepartureNodeNumber)
        {
            case 1:
                ComingFromNode01();
                break;
            case 2:
                ComingFromNode02();
                break;
            case 3:
                ComingFromNode03();
                break;
            case 4:
                ComingFromNode04();
                break;
            case 5:
                ComingFromNode05();
                break;
            case 6:
                ComingFromNode06();
                break;
            case 7:
                ComingFromNode07();
                break;
            case 8:
                ComingFromNode08();
                break;
            case 9:
                ComingFromNode09();
                break;
            case 10:
                ComingFromNode10();
                break;
            case 11:
                ComingFromNode11();
                break;
            case 12:
                ComingFromNode12();
                break;
            case 13:
                ComingFromNode13();
                break;
        }

        // A zero-length leg makes 1 / JourneyDistance infinite in float. Start and target are then
        // equal, so the next loop call finds a zero distance and picks another leg.
        JourneyDistance = Vector3.Distance(Target, StartingPosition);

        // Makes speed independent of leg length. Example: JourneyDistance 0.3 and Speed 0.6 give
        // InternalSpeed 2, so Pos reaches 1 after 0.5 s, that is 0.3 / 0.6.
        InternalSpeed = Speed * (1 / JourneyDistance);

        Pos = 0;
    }


    public void ComingFromNode01()
    {
        // Node 1's only exit is node 2.
        Target = WayPoint02;
        DepartureNodeNumber = 2;
    }


    public void ComingFromNode02()
    {
        // Random.Range(1, 3) returns 1 or 2, so nodes 1 and 3 are equally likely.
        RandomNum = Random.Range(1, 3);
        switch (RandomNum)
        {
            case 1:
                Target = WayPoint01;
                DepartureNodeNumber = 1;
                break;

            case 2:
                Target = WayPoint03;
                DepartureNodeNumber = 3;
                break;
        }
    }


    public void ComingFromNode03()
    {
        // Returns 1 or 2: back to node 2 or on to node 4.
        RandomNum = Random.Range(1, 3);
        switch (RandomNum)
        {
            case 1:
                Target = WayPoint02;
                DepartureNodeNumber = 2;
                break;

            case 2:
                Target = WayPoint04;
                DepartureNodeNumber = 4;
                break;
        }
    }



    public void ComingFromNode04()
    {
        // Returns 1 to 7: node 4 reaches nodes 3, 5, 8, 10, 11, 12 and 13, each with chance 1/7.
        RandomNum = Random.Range(1, 8);
        switch (RandomNum)
        {
            case 1:
                Target = WayPoint03;
                DepartureNodeNumber = 3;
                break;

            case 2:
                Target = WayPoint05;
                DepartureNodeNumber = 5;
                break;

            case 3:
                Target = WayPoint08;
                DepartureNodeNumber = 8;
                break;

            case 4:
                Target = WayPoint10;
                DepartureNodeNumber = 10;
                break;

            case 5:
                Target = WayPoint11;
                DepartureNodeNumber = 11;
                break;

            case 6:
                Target = WayPoint12;
                DepartureNodeNumber = 12;
                break;

            case 7:
                Target = WayPoint13;
                DepartureNodeNumber = 13;
                break;
        }
    }



    public void ComingFromNode05()
    {
        // The same seven-way choice as node 4, with 4 and 6 in place of 3 and 5.
        RandomNum = Random.Range(1, 8);
        switch (RandomNum)
        {
            case 1:
                Target = WayPoint04;
                DepartureNodeNumber = 4;
                break;

            case 2:
                Target = WayPoint06;
                DepartureNodeNumber = 6;
                break;

            case 3:
                Target = WayPoint08;
                DepartureNodeNumber = 8;
                break;

            case 4:
                Target = WayPoint10;
                DepartureNodeNumber = 10;
                break;

            case 5:
                Target = WayPoint11;
                DepartureNodeNumber = 11;
                break;

            case 6:
                Target = WayPoint12;
                DepartureNodeNumber = 12;
                break;

            case 7:
                Target = WayPoint13;
                DepartureNodeNumber = 13;
                break;
        }
    }


    public void ComingFromNode06()
    {
        // Returns 1 or 2: node 5 or node 7.
        RandomNum = Random.Range(1, 3);
        switch (RandomNum)
        {
            case 1:
                Target = WayPoint05;
                DepartureNodeNumber = 5;
                break;


            case 2:
                Target = WayPoint07;
                DepartureNodeNumber = 7;
                break;
        }
    }


    public void ComingFromNode07()
    {
        // Returns 1 or 2: node 8 or node 6.
        RandomNum = Random.Range(1, 3);
        switch (RandomNum)
        {
            case 1:
                Target = WayPoint08;
                DepartureNodeNumber = 8;
                break;


            case 2:
                Target = WayPoint06;
                DepartureNodeNumber = 6;
                break;
        }
    }

    public void ComingFromNode08()
    {
        // Picks node 7, 9 or 12. The links are one-way as written: nodes 4, 5 and 13 lead here,
        // but node 8 cannot go back to them.
        RandomNum = Random.Range(1, 4);
        switch (RandomNum)
        {
            case 1:
                Target = WayPoint07;
                DepartureNodeNumber = 7;
                break;


            case 2:
                Target = WayPoint09;
                DepartureNodeNumber = 9;
                break;

            case 3:
                Target = WayPoint12;
                DepartureNodeNumber = 12;
                break;
        }
    }

    public void ComingFromNode09()
    {
        // Picks node 8, 10, 11 or 12.
        RandomNum = Random.Range(1, 5);
        switch (RandomNum)
        {
            case 1:
                Target = WayPoint08;
                DepartureNodeNumber = 8;
                break;


            case 2:
                Target = WayPoint10;
                DepartureNodeNumber = 10;
                break;

            case 3:
                Target = WayPoint11;
                DepartureNodeNumber = 11;
                break;

            case 4:
                Target = WayPoint12;
                DepartureNodeNumber = 12;
                break;
        }
    }


    public void ComingFromNode10()
    {
        // Picks node 4, 9, 11, 12 or 13.
        RandomNum = Random.Range(1, 6);
        switch (RandomNum)
        {
            case 1:
                Target = WayPoint04;
                DepartureNodeNumber = 4;
                break;


            case 2:
                Target = WayPoint09;
                DepartureNodeNumber = 9;
                break;

            case 3:
                Target = WayPoint11;
                DepartureNodeNumber = 11;
                break;

            case 4:
                Target = WayPoint12;
                DepartureNodeNumber = 12;
                break;

            case 5:
                Target = WayPoint13;
                DepartureNodeNumber = 13;
                break;
        }
    }


    public void ComingFromNode11()
    {
        // Picks node 4, 9, 10, 12 or 13.
        RandomNum = Random.Range(1, 6);
        switch (RandomNum)
        {
            case 1:
                Target = WayPoint04;
                DepartureNodeNumber = 4;
                break;


            case 2:
                Target = WayPoint09;
                DepartureNodeNumber = 9;
                break;

            case 3:
                Target = WayPoint10;
                DepartureNodeNumber = 10;
                break;

            case 4:
                Target = WayPoint12;
                DepartureNodeNumber = 12;
                break;

            case 5:
                Target = WayPoint13;
                DepartureNodeNumber = 13;
                break;
        }
    }


    public void ComingFromNode12()
    {
        // Picks node 9, 10, 11 or 13.
        RandomNum = Random.Range(1, 5);
        switch (RandomNum)
        {
            case 1:
                Target = WayPoint09;
                DepartureNodeNumber = 9;
                break;


            case 2:
                Target = WayPoint10;
                DepartureNodeNumber = 10;
                break;

            case 3:
                Target = WayPoint11;
                DepartureNodeNumber = 11;
                break;

            case 4:
                Target = WayPoint13;
                DepartureNodeNumber = 13;
                break;
        }
    }


    public void ComingFromNode13()
    {
        // Picks node 4, 5, 8, 10, 11 or 12; nodes 1, 2, 3, 6, 7 and 9 are not reachable directly
        // from 13.
        RandomNum = Random.Range(1, 7);
        switch (RandomNum)
        {
            case 1:
                Target = WayPoint04;
                DepartureNodeNumber = 4;
                break;


            case 2:
                Target = WayPoint05;
                DepartureNodeNumber = 5;
                break;

            case 3:
                Target = WayPoint08;
                DepartureNodeNumber = 8;
                break;

            case 4:
                Target = WayPoint10;
                DepartureNodeNumber = 10;
                break;

            case 5:
                Target = WayPoint11;
                DepartureNodeNumber = 11;
                break;

            case 6:
                Target = WayPoint12;
                DepartureNodeNumber = 12;
                break;
        }
    }




    /// <summary>
    /// Waits 0.1 s, then asks the central controller for effect 2 at the target's position at that
    /// moment.
    /// </summary>
    public IEnumerator MakeEffectOnAppear()
    {
        yield return new WaitForSeconds(.100f);

        cc.CreateMultiEffect(transform.position, transform.rotation, 2);
    }


    //So, the teleport target teleports the pin ball. Upon disturbing the banana...

    void OnTriggerEnter(Collider collision)
    {
        // Only an object tagged exactly PinBall triggers the teleport; anything else passes
        // through with no action from this script.
        if (collision.gameObject.tag == "PinBall")
        {
            //We need to talk to the Moving Target Manager and let it know we're no longer present.
            MovingTargetManagerScriptPELLATOR.TeleportTargetHasBeenDestroyed();

            //This wil be handled by the main controller...
            cc.CreateMultiEffect(transform.position, transform.rotation, 1);
            cc.CreateMultiEffect(transform.position, transform.rotation, 2);
            cc.CreateMultiEffect(transform.position, transform.rotation, 3);

            // The destination must be chosen before the effect and the move below read
            // TeleportationTarget.
            ChooseRandomDestination();


            // BroadcastMessage calls GoToSleep on every component of the ball and its children
            // that defines it. Sleeping happens before the transform is moved, and PhysicsReset is
            // sent afterwards, so the jump falls between the two messages.
            collision.gameObject.BroadcastMessage("GoToSleep");

            // Effect 2 also marks the arrival point.
            cc.CreateMultiEffect(TeleportationTarget, transform.rotation, 2);

            SoundPlayerPELLATOR.PlayBallTeleportedSound();



            SoundPlayerPELLATOR.PlayHatTargetDestroyedSound();

            //teleport the ball...
            collision.transform.position = TeleportationTarget;


            //WakeUp the ball...
            collision.gameObject.BroadcastMessage("PhysicsReset");

            //Now, we shut it down its down
            ShutDown();
        }
    }




    void OnDisable()
    {
        // Stops the movement loop and any pending appear effect while the target is inactive;
        // OnEnable starts both again.
        CancelInvoke("MainActionLoop");
        StopAllCoroutines();
    }


    public void ShutDown()
    {
        // Coroutines are stopped first, so a pending appear effect cannot fire after the target is
        // handed to the controller.
        StopAllCoroutines();

        cc.UnspawnTeleportTarget(gameObject);
    }


    public void ChooseRandomDestination()
    {
        // Picks any of the 13 waypoints with equal chance, regardless of the movement graph or
        // where the target is.
        switch (Random.Range(1, 14))
        {
            case 1:
                TeleportationTarget = WayPoint01;
                break;
            case 2:
                TeleportationTarget = WayPoint02;
                break;
            case 3:
                TeleportationTarget = WayPoint03;
                break;
            case 4:
                TeleportationTarget = WayPoint04;
                break;
            case 5:
                TeleportationTarget = WayPoint05;
                break;
            case 6:
                TeleportationTarget = WayPoint06;
                break;
            case 7:
                TeleportationTarget = WayPoint07;
                break;
            case 8:
                TeleportationTarget = WayPoint08;
                break;
            case 9:
                TeleportationTarget = WayPoint09;
                break;
            case 10:
                TeleportationTarget = WayPoint10;
                break;
            case 11:
                TeleportationTarget = WayPoint11;
                break;
            case 12:
                TeleportationTarget = WayPoint12;
                break;
            case 13:
                TeleportationTarget = WayPoint13;
                break;
        }
    }


}

/*
 * Moves a target along a fixed graph of thirteen waypoints, picking a random neighbour at each
 * node, and removes it when a pinball touches it. The WayPoint fields are filled only by
 * LoadUpWayPoints, which Configure calls, so legs chosen before that use whatever values the
 * fields held. Each enable starts a 0.1 s InvokeRepeating loop. The loop lerps from
 * StartingPosition toward Target and, on arrival, calls SwitchTargetRandom, which uses
 * DepartureNodeNumber to choose the next leg through the ComingFromNodeNN methods. A hit reports
 * to the manager found in Awake, spawns effects through cc, and hands the object back to cc.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MovingTarget1ScriptPELLATOR : MonoBehaviour
{
    public int PointValue = 500;
    /// <summary>
    /// Only the first OnEnable leaves this false; every later enable re-runs the animation player's
    /// Awake and shows the renderer again.
    /// </summary>
    bool HasRunBefore;
    public GameObject ScoreBoard;
    public ScoreBoardScript ScoreBoardScript;
    /// <summary>
    /// Looked up by name on every OnEnable, which runs before LateUpdate, so LookAt always has a
    /// camera to face.
    /// </summary>
    Transform MainCameraTransform;
    public CentralControllerScript cc;
    public GameObject MCP;
    public MovingTargetManagerScriptPELLATOR MovingTargetManagerScriptPELLATOR;

    public GameObject SoundPlayer;

    public AnimationCyclePlayerPELLATOR AnimationCyclePlayer;
    bool ThisFunctionHasRunBefore;
    /// <summary>
    /// This start value is replaced by SwitchTargetRandom inside OnEnable before MainActionLoop
    /// first reads it.
    /// </summary>
    Vector3 Target = new Vector3(0.03360624f, 0.01661692f, -0.3009318f);
    /// <summary>
    /// A leg ends once the target is within 0.01 units of Target, and the next leg starts from that
    /// point rather than from the exact waypoint.
    /// </summary>
    float GoalRange = 0.01f;
    float Speed = 0.6f;
    float InternalSpeed = 30f;
    /// <summary>
    /// Recomputed for every leg in SwitchTargetRandom, together with InternalSpeed, so the initial
    /// values of both matter only until the first leg is chosen.
    /// </summary>
    public float JourneyDistance = 15f;
    public Vector3 WayPoint01,WayPoint02, WayPoint03, WayPoint04, WayPoint05, WayPoint06, WayPoint07, WayPoint08,
    WayPoint09, WayPoint10, WayPoint11, WayPoint12, WayPoint13;
    Vector3 StartingPosition;
    int RandomNum;
    /// <summary>
    /// Fraction along the current leg, reset to 0 for each leg; Vector3.Lerp clamps values above 1,
    /// so the target rests on Target instead of overshooting.
    /// </summary>
    float Pos;
    /// <summary>
    /// Node the target is heading toward, which becomes the node it leaves from on the next leg;
    /// starting at 13 makes the first leg go to one of node 13's six neighbours.
    /// </summary>
    int DepartureNodeNumber = 13;


    public void LoadUpWayPoints()
    {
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
        // Runs after the Update phase each frame, so the facing is applied after this frame's
        // Update has run; LookAt turns the forward axis toward the camera.
        transform.LookAt(MainCameraTransform);
    }

    public void SetMCPConnection(GameObject MCP)
    {
        this.MCP = MCP;
    }

    /// <summary>
    /// cc must be set before the object is enabled, because MakeEffectOnAppear calls it 0.1 s later
    /// and a hit calls it at once.
    /// </summary>
    public void SetCentralController(CentralControllerScript cc)
    {
        this.cc = cc;
    }

    void Awake()
    {
        // Found by object name; if no object is named TargetControlMaster, Find returns null and
        // GetComponent throws here.
        MovingTargetManagerScriptPELLATOR = GameObject.Find("TargetControlMaster").GetComponent<MovingTargetManagerScriptPELLATOR>();
    }

    /// <summary>
    /// Range(1, 14) returns 1 to 13, one case per node; the chosen waypoint becomes
    /// StartingPosition and that node's method picks Target and DepartureNodeNumber. The transform
    /// is not moved and Pos is not reset here.
    /// </summary>
    public void Configure(int StartPoint)
    {
        LoadUpWayPoints();
        switch (UnityEngine.Random.Range(1, 14))
        {
            case 1: StartingPosition = WayPoint01; ComingFromNode01(); break;
            case 2: StartingPosition = WayPoint02; ComingFromNode02(); break;
            case 3: StartingPosition = WayPoint03; ComingFromNode03(); break;
            case 4: StartingPosition = WayPoint04; ComingFromNode04(); break;
            case 5: StartingPosition = WayPoint05; ComingFromNode05(); break;
            case 6: StartingPosition = WayPoint06; ComingFromNode06(); break;
            case 7: StartingPosition = WayPoint07; ComingFromNode07(); break;
            case 8: StartingPosition = WayPoint08; ComingFromNode08(); break;
            case 9: StartingPosition = WayPoint09; ComingFromNode09(); break;
            case 10: StartingPosition = WayPoint10; ComingFromNode10(); break;
            case 11: StartingPosition = WayPoint11; ComingFromNode11(); break;
            case 12: StartingPosition = WayPoint12; ComingFromNode12(); break;
            case 13: StartingPosition = WayPoint13; ComingFromNode13(); break;
        }
    }
    void OnEnable()
    {
        MainCameraTransform = GameObject.Find("Main Camera").GetComponent<Transform>();

        // Clears a schedule left from an earlier enable so the restart below does not run two
        // MainActionLoop repeats at once.
        if (IsInvoking())
        {
            CancelInvoke("MainActionLoop");
        }
            if (HasRunBefore)
            {
                 // Calls the animation player's Awake directly to redo its start-up, and re-shows
                 // the renderer for a re-enabled target.
                 AnimationCyclePlayer.Awake();
                 GetComponent<Renderer>().enabled = true;
            }
            else if (HasRunBefore == false)
            {
                HasRunBefore = true;
            }
            SetRandomStartPoint();
    }


    public void SetRandomStartPoint()
    {
        // SwitchTargetRandom must come first: the loop's first call has zero delay and reads
        // Target, Pos and InternalSpeed, which it sets.
        SwitchTargetRandom();
        StartCoroutine(MakeEffectOnAppear());
        // The loop is driven by InvokeRepeating at 0.1 s rather than Update, and each call
        // advances by those 0.1 s.
        InvokeRepeating("MainActionLoop", 0f, 0.1f);
    }

    public void MainActionLoop()
    {
        // Position is written before Pos advances, so the first tick of a leg leaves the target at
        // StartingPosition.
        transform.position = Vector3.Lerp(StartingPosition, Target, Pos);
        // InternalSpeed is Speed / JourneyDistance, so the hat covers about Speed units per second
        // whatever the leg length. Example: a 0.3-unit leg gives InternalSpeed 2,
        // which is half a second per leg.
        Pos += InternalSpeed * 0.1f;
        // Once Pos reaches 1 the lerp lands exactly on Target, so every leg ends by then. Example
        // with the 0.3-unit leg: Pos takes 0, 0.2 … 1.0, and the sixth call finds distance 0 and
        // switches.
        if (Vector3.Distance(Target, this.transform.position) < GoalRange)
        {
            SwitchTargetRandom();
        }

    }


    public void SwitchTargetRandom()
    {
        // The new leg starts where the target actually stands, which may be up to GoalRange short
        // of the waypoint.
        StartingPosition = transform.position;
        switch(DepartureNodeNumber)
        {
            case 1: ComingFromNode01(); break;
            case 2: ComingFromNode02(); break;
            case 3: ComingFromNode03(); break;
            case 4: ComingFromNode04(); break;
            case 5: ComingFromNode05(); break;
            case 6: ComingFromNode06(); break;
            case 7: ComingFromNode07(); break;
            case 8: ComingFromNode08(); break;
            case 9: ComingFromNode09(); break;
            case 10: ComingFromNode10(); break;
            case 11: ComingFromNode11(); break;
            case 12: ComingFromNode12(); break;
            case 13: ComingFromNode13(); break;
        }

        // A zero-length leg gives InternalSpeed infinity in float arithmetic. The first tick then
        // already finds the target at Target and switches again, and that switch resets Pos to 0.
        JourneyDistance = Vector3.Distance(Target, StartingPosition);
        InternalSpeed = Speed * (1 / JourneyDistance);
        Pos = 0f;
    }


    /// <summary>
    /// Node 01 has a single exit, so no random draw is needed.
    /// </summary>
    public void ComingFromNode01()
    {
        Target = WayPoint02;
        DepartureNodeNumber = 2;
    }
    public void ComingFromNode02()
    {
        // Range(1, 3) returns 1 or 2, an even choice between the two neighbours.
        RandomNum = UnityEngine.Random.Range(1, 3);
        switch (RandomNum)
        {
            case 1: Target = WayPoint01; DepartureNodeNumber = 1; break;
            case 2: Target = WayPoint03; DepartureNodeNumber = 3; break;
        }
    }

    public void ComingFromNode03()
    {
        RandomNum = UnityEngine.Random.Range(1, 3);
        switch (RandomNum)
        {
            case 1: Target = WayPoint02; DepartureNodeNumber = 2; break;
            case 2: Target = WayPoint04; DepartureNodeNumber = 4; break;
        }
    }
    public void ComingFromNode04()
    {
        // Range(1, 8) returns 1 to 7, one for each neighbour.
        RandomNum = UnityEngine.Random.Range(1, 8);
        switch (RandomNum)
        {
            case 1: Target = WayPoint03; DepartureNodeNumber = 3; break;
            case 2: Target = WayPoint05; DepartureNodeNumber = 5; break;
            case 3: Target = WayPoint08; DepartureNodeNumber = 8; break;
            case 4: Target = WayPoint10; DepartureNodeNumber = 10; break;
            case 5: Target = WayPoint11; DepartureNodeNumber = 11; break;
            case 6: Target = WayPoint12; DepartureNodeNumber = 12; break;
            case 7: Target = WayPoint13; DepartureNodeNumber = 13; break;
        }
    }
    public void ComingFromNode05()
    {
        // As with node 04, cases 1 to 7 can be returned.
        RandomNum = UnityEngine.Random.Range(1, 8);
        switch (RandomNum)
        {
            case 1: Target = WayPoint04; DepartureNodeNumber = 4; break;
            case 2: Target = WayPoint06; DepartureNodeNumber = 6; break;
            case 3: Target = WayPoint08; DepartureNodeNumber = 8; break;
            case 4: Target = WayPoint10; DepartureNodeNumber = 10; break;
            case 5: Target = WayPoint11; DepartureNodeNumber = 11; break;
            case 6: Target = WayPoint12; DepartureNodeNumber = 12; break;
            case 7: Target = WayPoint13; DepartureNodeNumber = 13; break;
        }
    }
    public void ComingFromNode06()
    {
        RandomNum = UnityEngine.Random.Range(1, 3);
        switch (RandomNum)
        {
            case 1: Target = WayPoint05; DepartureNodeNumber = 5; break;
            case 2: Target = WayPoint07; DepartureNodeNumber = 7; break;
        }
    }
    public void ComingFromNode07()
    {
        RandomNum = UnityEngine.Random.Range(1, 3);
        switch (RandomNum)
        {
            case 1: Target = WayPoint08; DepartureNodeNumber = 8; break;
            case 2: Target = WayPoint06; DepartureNodeNumber = 6; break;
        }
    }
    public void ComingFromNode08()
    {
        // Range(1, 4) returns 1 to 3, one per case.
        RandomNum = UnityEngine.Random.Range(1, 4);
        switch (RandomNum)
        {

            case 1: Target = WayPoint07; DepartureNodeNumber = 7; break;
            case 2: Target = WayPoint09; DepartureNodeNumber = 9; break;
            case 3: Target = WayPoint12; DepartureNodeNumber = 12; break;
        }
    }
    public void ComingFromNode09()
    {
        // Range(1, 5) returns 1 to 4, one per case.
        RandomNum = UnityEngine.Random.Range(1, 5);
        switch (RandomNum)
        {
            case 1: Target = WayPoint08; DepartureNodeNumber = 8; break;
            case 2: Target = WayPoint10; DepartureNodeNumber = 10; break;
            case 3: Target = WayPoint11; DepartureNodeNumber = 11; break;
            case 4: Target = WayPoint12; DepartureNodeNumber = 12; break;
        }
    }
    public void ComingFromNode10()
    {
        // Range(1, 6) returns 1 to 5, one per case; node 11 below uses the same spread.
        RandomNum = UnityEngine.Random.Range(1, 6);
        switch (RandomNum)
        {
            case 1: Target = WayPoint04; DepartureNodeNumber = 4; break;
            case 2: Target = WayPoint09; DepartureNodeNumber = 9; break;
            case 3: Target = WayPoint11; DepartureNodeNumber = 11; break;
            case 4: Target = WayPoint12; DepartureNodeNumber = 12; break;
            case 5: Target = WayPoint13; DepartureNodeNumber = 13; break;
        }
    }
    public void ComingFromNode11()
    {
        RandomNum = UnityEngine.Random.Range(1, 6);
        switch (RandomNum)
        {
            case 1: Target = WayPoint04; DepartureNodeNumber = 4; break;
            case 2: Target = WayPoint09; DepartureNodeNumber = 9; break;
            case 3: Target = WayPoint10; DepartureNodeNumber = 10; break;
            case 4: Target = WayPoint12; DepartureNodeNumber = 12; break;
            case 5: Target = WayPoint13; DepartureNodeNumber = 13; break;
        }
    }
    public void ComingFromNode12()
    {
        // Range(1, 5) returns 1 to 4, one per case.
        RandomNum = UnityEngine.Random.Range(1, 5);
        switch (RandomNum)
        {
            case 1: Target = WayPoint09; DepartureNodeNumber = 9; break;
            case 2: Target = WayPoint10; DepartureNodeNumber = 10; break;
            case 3: Target = WayPoint11; DepartureNodeNumber = 11; break;
            case 4: Target = WayPoint13; DepartureNodeNumber = 13; break;
        }
    }
    public void ComingFromNode13()
    {
        // Range(1, 7) returns 1 to 6, so the first leg from the spawn node goes to one of these
        // six waypoints.
        RandomNum = UnityEngine.Random.Range(1, 7);
        switch (RandomNum)
        {
            case 1: Target = WayPoint04; DepartureNodeNumber = 4; break;
            case 2: Target = WayPoint05; DepartureNodeNumber = 5; break;
            case 3: Target = WayPoint08; DepartureNodeNumber = 8; break;
            case 4: Target = WayPoint10; DepartureNodeNumber = 10; break;
            case 5: Target = WayPoint11; DepartureNodeNumber = 11; break;
            case 6: Target = WayPoint12; DepartureNodeNumber = 12; break;
        }
    }

    public IEnumerator MakeEffectOnAppear()
    {

        // The effect is placed where the target is after the wait, by which point the loop has
        // begun moving it.
        yield return new WaitForSeconds(0.1f);

        cc.CreateMultiEffect(transform.position,transform.rotation,2);
    }


    void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "PinBall")
        {
            // The manager is told first, so score, sound and its target count update before the
            // object is handed back.
            MovingTargetManagerScriptPELLATOR.MovingTargetHasBeenDestroyed();
  
            cc.CreateMultiEffect(transform.position, transform.rotation, 1);
            cc.CreateMultiEffect(transform.position, transform.rotation, 2);
            cc.CreateMultiEffect(transform.position, transform.rotation, 3);
                
                // Runs after the three effects because they read this transform.
                ShutDown();
            
        }

    }

    void OnDisable()
    {
         // Stops the movement loop and any pending appear effect so a disabled target neither
         // moves nor spawns effects.
         CancelInvoke("MainActionLoop");
         StopAllCoroutines();
    }

    public void ShutDown()
    {
            StopAllCoroutines();
            // Handing the object to cc decides whether it is disabled or destroyed;
            // StopAllCoroutines before it drops a pending appear effect.
            cc.UnspawnMovingTarget01(gameObject);

    }
}

/*
 * Animates one effect object on a four-vertex mesh by setting its UVs to one cell of an 8 by 8
 * sprite sheet. Callers pass in cc and MCP through the two setters and then call Configure with an
 * identity. The identity picks a fixed cell or a looping run of cells, an optional drift through
 * InvokeRepeating, an optional stepped spin, an optional flight between two scene objects, and a
 * lifetime. The coroutines and the repeating invoke share the frame, spin and movement fields.
 * ShutDown stops all of them and hands the object back through cc.UnspawnMultiEffectLarge.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class multieffectlarge : MonoBehaviour
{
    /// <summary>
    /// Looked up by the name "Main Camera" in Awake and again on every enable. GameObject.Find
    /// returns null when no active object has that name, and GetComponent on null then throws.
    /// </summary>
    private Transform MainCameraTransform;
    public CentralControllerScript cc;
    public GameObject MCP;
    public Transform Transform1, Transform2;
    /// <summary>
    /// World-space offset added on each MoveFunction call. Configure sets it per identity, and it
    /// keeps its last value otherwise.
    /// </summary>
    private Vector3 MoveDirection;
    private Mesh mesh;
    /// <summary>
    /// Holds the four corners of the current sheet cell. DisplayFrame rewrites this array and
    /// assigns it to mesh.uv, and Unity rejects a uv array whose length differs from the mesh's
    /// vertex count, so the mesh must have exactly four vertices.
    /// </summary>
    public Vector2[] uvs = new Vector2[4];
    private MeshFilter ThisMeshFilter;
    public AudioClip Explosion01;

    /// <summary>
    /// Despite the name, MoveLerp treats this as the flight time in seconds, whatever the distance,
    /// so a larger value gives a slower flight.
    /// </summary>
    public float LerpMovementSpeed = 1;

    private float PreviousTimeStamp = 0;
    private float TimeSinceLastCall;

    /// <summary>
    /// Read once, when a Deactivate coroutine starts, because StartCoroutine runs it up to its
    /// first yield at once. It must be set before that call, and a later change does not touch a
    /// running timer. Identities 4 and 5 do not set it, so it keeps its last value.
    /// </summary>
    private float TimeToDeactivation = 3;

    /// <summary>
    /// Not reset anywhere here, so only the first AnimationStart on this instance leaves the
    /// renderer hidden.
    /// </summary>
    private bool HasRunBefore;

    /// <summary>
    /// SpinSwitch, SpinSpeed and CurrentSequenceStep are shared by SpinSequence and
    /// FlatSpinSequence. A spin loop keeps going only while SpinSwitch is 1 each time it wakes.
    /// </summary>
    private float SpinSpeed;
    private int SpinSwitch;
    private int CurrentSequenceStep;

    /// <summary>
    /// When true, LateUpdate turns the object toward the camera every frame.
    /// </summary>
    private bool FaceCamera;

    private bool IsVisible;

    private void Awake()
    {
        MainCameraTransform = GameObject.Find("Main Camera").GetComponent<Transform>();
    }

    private void LateUpdate()
    {
        // LateUpdate runs after Update and after coroutines resumed by WaitForSeconds. LookAt here
        // would therefore replace any rotation a spin coroutine set earlier in the same frame,
        // which is why the spinning identities set FaceCamera to false.
        if (FaceCamera == true)
        {
            gameObject.transform.LookAt(MainCameraTransform);
        }
    }

    public void SetMCPConnection(GameObject MCP)
    {
        this.MCP = MCP;
    }

    public void SetCentralController(CentralControllerScript cc)
    {
        this.cc = cc;
    }

    void Start()
    {
        // Unity already calls OnEnable before Start on the first enable. This call repeats the
        // camera lookup and hides the renderer again.
        OnEnable();
    }

    public void MoveFunction()
    {
        // Called by name through InvokeRepeating every 0.05 s, which is 20 steps a second. With
        // identity 2's 0.012 per step, the object rises 0.24 units a second. The rate depends on
        // time, not on frame rate.
        gameObject.transform.position = gameObject.transform.position + MoveDirection;
    }

    void OnEnable()
    {
        MainCameraTransform = GameObject.Find("Main Camera").GetComponent<Transform>();
        // Every enable hides the object, so nothing shows until a Configure path turns the
        // renderer back on.
        GetComponent<Renderer>().enabled = false;
    }

    /// <summary>
    /// Sets up the object for one behaviour, chosen by Identity from 1 to 6. Any other value
    /// changes nothing. Each case picks its own lifetime: 1, 2, 3 and 6 shut down on a timer, 4
    /// shuts down when its flight ends, and 5 starts no timer.
    /// </summary>
    public void Configure(int Identity)
    {
        switch (Identity)
        {

            case 1:
                FaceCamera = true;
                // The cycle advances one cell every 0.1 s, so within the 0.5 s life only about
                // five cells of sequence 1 appear.
                UserChosenCycleSpeed = 0.1f;
                ChosenSequence = 1;
                TimeToDeactivation = 0.5f;
                // AnimationStart below starts Deactivate a second time. If StopAllCoroutines in
                // AnimationStart runs, it ends this copy, and when either copy fires, ShutDown's
                // StopAllCoroutines ends the other.
                StartCoroutine(Deactivate());
                AnimationStart();


                break;
            case 2:
                FaceCamera = true;
                ThisMeshFilter = GetComponent<MeshFilter>();
                mesh = ThisMeshFilter.mesh;
                // Cell 60 is row 8 (the bottom row), column 4: u from 0.375 to 0.5 and v from 0 to
                // 0.125.
                AnimationStep = 60;
                TimeToDeactivation = 2;
                StartCoroutine(Deactivate());
                // Shows the cell and turns the renderer on after 0.1 s, so the first frame is not
                // drawn with the mesh's previous UVs.
                StartCoroutine(SetupSingleFrameDisplay());
                MoveDirection = new Vector3(0.000f, 0.012f, 0);
                // The first step comes after 0.1 s, then one every 0.05 s. Over the 2 s life that
                // is about 38 steps, so the object rises about 0.46 units.
                InvokeRepeating("MoveFunction", 0.1f, 0.05f);
                break;
            case 3:
                // Off because SpinSequence sets the rotation, and LookAt in LateUpdate would
                // overwrite it every frame.
                FaceCamera = false;
                ThisMeshFilter = GetComponent<MeshFilter>();
                mesh = ThisMeshFilter.mesh;
                AnimationStep = 30;
                TimeToDeactivation = 3;
                StartCoroutine(Deactivate());
                StartCoroutine(SetupSingleFrameDisplay());
                SpinSwitch = 1;
                SpinSpeed = 0.1f;
                // Starts at 0 so that the first pass of the spin loop moves to step 1.
                CurrentSequenceStep = 0;
                StartCoroutine(SpinSequence());

                // 0.001 per step at 20 steps a second gives a slow rise of 0.02 units a second.
                MoveDirection = new Vector3(0.000f, 0.001f, 0);
                InvokeRepeating("MoveFunction", 0.1f, 0.05f);
                break;
            case 4:
                // GameObject.Find returns null if no active object has this name, and reading
                // .transform on null throws.
                Transform1 = GameObject.Find("WandTip").transform;

                Random.Range(1, 3);

                // Random.Range on ints excludes the upper bound, so this returns 1, 2 or 3 with
                // equal chance. Every case below can occur, and Transform2 is always assigned.
                switch (Random.Range(1, 4))
                {
                    case 1:
                        Transform2 = GameObject.Find("BSpawn01").transform;
                        break;
                    case 2:
                        Transform2 = GameObject.Find("BSpawn02").transform;
                        break;
                    case 3:
                        Transform2 = GameObject.Find("BSpawn03").transform;
                        break;
                }


                FaceCamera = true;
                ThisMeshFilter = GetComponent<MeshFilter>();
                mesh = ThisMeshFilter.mesh;
                AnimationStep = 60;

                StartCoroutine(SetupSingleFrameDisplay());
               
                // MoveLerp alone ends this identity by calling ShutDown on arrival. No Deactivate
                // timer is started.
                StartCoroutine(MoveLerp());


                break;

            case 5:
                // Shows cell 29 with no movement, no spin and no timer. It stays until something
                // calls ShutDown or disables the object.
                FaceCamera = false;
                ThisMeshFilter = GetComponent<MeshFilter>();
                mesh = ThisMeshFilter.mesh;
                AnimationStep = 29;
                StartCoroutine(SetupSingleFrameDisplay());
                break;
            case 6:

                // Removes any repeating MoveFunction left from an earlier Configure on this
                // instance before a new one starts below. Without this the two would stack and
                // double the drift.
                CancelInvoke("MoveFunction");
                MakeVisible();
                TimeToDeactivation = 1.5f;
                StartCoroutine(Deactivate());
                transform.rotation = Quaternion.Euler(new Vector3(275, 180, 180));


                FaceCamera = false;
                ThisMeshFilter = GetComponent<MeshFilter>();
                mesh = ThisMeshFilter.mesh;
                AnimationStep = 43;
                // Shown at once, because MakeVisible above has already turned the renderer on.
                DisplayFrame();
                StartCoroutine(SetupSingleFrameDisplay());
                SpinSwitch = 1;
                SpinSpeed = 0.1f;
                CurrentSequenceStep = 0;
                // StartCoroutine runs the loop's first pass at once, so the rotation jumps to step
                // 1's angle before this call returns.
                StartCoroutine(FlatSpinSequence());

                MoveDirection = new Vector3(0.000f, 0.013f, 0);
                // 0.013 per step at 20 steps a second gives 0.26 units a second, about 0.36 units
                // over the 1.5 s life.
                InvokeRepeating("MoveFunction", 0.1f, 0.05f);

                break;
        }

    }

    public void MakeVisible()
    {
        GetComponent<Renderer>().enabled = true;
        IsVisible = true;
    }

    public IEnumerator Deactivate()
    {
        // With the default of 3, ShutDown runs 3 s after the start unless something else has
        // already stopped this coroutine.
        yield return new WaitForSeconds(TimeToDeactivation);
        ShutDown();
    }

    /// <summary>
    /// Keeps x at 275 and y at 180 and steps z through 270, 240, 210, 180, 150, 120 and 90, then
    /// jumps back to 270. With SpinSpeed 0.1, one sweep takes 0.7 s.
    /// </summary>
    public IEnumerator FlatSpinSequence()
    {

        while (SpinSwitch == 1)
        {

            // Step 7 wraps to 1. A starting value of 0 becomes 1, so the first pass shows step 1.
            if (CurrentSequenceStep < 7)
            {
                CurrentSequenceStep = CurrentSequenceStep + 1;
            }
            else if (CurrentSequenceStep >= 7)
            {
                CurrentSequenceStep = 1;
            }

            switch (CurrentSequenceStep)
            {
                case 1:
                    transform.rotation = Quaternion.Euler(new Vector3(275, 180, 270));
                    break;
                case 2:
                    transform.rotation = Quaternion.Euler(new Vector3(275, 180, 240));
                    break;
                case 3:
                    transform.rotation = Quaternion.Euler(new Vector3(275, 180, 210));
                    break;
                case 4:
                    transform.rotation = Quaternion.Euler(new Vector3(275, 180, 180));
                    break;
                case 5:
                    transform.rotation = Quaternion.Euler(new Vector3(275, 180, 150));
                    break;
                case 6:
                    transform.rotation = Quaternion.Euler(new Vector3(275, 180, 120));
                    break;
                case 7:
                    transform.rotation = Quaternion.Euler(new Vector3(275, 180, 90));
                    break;
            }

            yield return new WaitForSeconds(SpinSpeed);
        }
    }

    /// <summary>
    /// Puts the object back at StartPosition three times, one TimeToReset apart. With 0.5 this
    /// happens at 0.5, 1.0 and 1.5 s, undoing any drift in between.
    /// </summary>
    public IEnumerator ResetPosition(Vector3 StartPosition, float TimeToReset)
    {
        yield return new WaitForSeconds(TimeToReset);
        transform.position = StartPosition;
        yield return new WaitForSeconds(TimeToReset);
        transform.position = StartPosition;
        yield return new WaitForSeconds(TimeToReset);
        transform.position = StartPosition;
    }

    public IEnumerator MoveLerp()
    {

        // Both Transform1 and Transform2 must be set first. Identity 4 in Configure assigns them
        // just before starting this coroutine.
        float dist = Vector3.Distance(Transform1.position, Transform2.position);

        // The step below is rate / dist * deltaTime, which reduces to deltaTime /
        // LerpMovementSpeed, so the distance cancels. With dist 4 and speed 2, rate is 2 and each
        // frame adds deltaTime / 2, so the flight lasts 2 s.
        float rate = dist / LerpMovementSpeed;
        float i = 0.0f;

        while (i < 1.0f)
        {
            // Both ends are read every frame, so the path follows the wand tip or the target if
            // either moves. The last position set uses an i below 1, so the object stops just
            // short of Transform2.
            transform.position = Vector3.Lerp(Transform1.position, Transform2.position, i);

            yield return null;

            // If the two points coincide, dist is 0 and 0/0 gives NaN. NaN < 1 is false, so the
            // loop ends after one frame.
            i += rate / dist * Time.deltaTime;
        }

        // cc must already be set through SetCentralController. It receives the target's position,
        // rotation and the value 2.
        cc.CreateMultiEffect(Transform2.position, Transform2.rotation, 2);

        // BroadcastMessage calls ActivateMultiBall on every component of MCP and its children that
        // defines it. With the default options, Unity logs an error if none does.
        MCP.BroadcastMessage("ActivateMultiBall", Transform2.position);


        ShutDown();
    }


    /// <summary>
    /// Same stepping as FlatSpinSequence, but about the y axis only: yaw goes from 270 down to 90
    /// in 30 degree steps, then snaps back to 270.
    /// </summary>
    public IEnumerator SpinSequence()
    {

        while (SpinSwitch == 1)
        {

            if (CurrentSequenceStep < 7)
            {
                CurrentSequenceStep = CurrentSequenceStep + 1;
            }
            else if (CurrentSequenceStep >= 7)
            {
                CurrentSequenceStep = 1;
            }

            switch (CurrentSequenceStep)
            {
                case 1:
                    transform.rotation = Quaternion.Euler(new Vector3(0, 270, 0));
                    break;
                case 2:
                    transform.rotation = Quaternion.Euler(new Vector3(0, 240, 0));
                    break;
                case 3:
                    transform.rotation = Quaternion.Euler(new Vector3(0, 210, 0));
                    break;
                case 4:
                    transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
                    break;
                case 5:
                    transform.rotation = Quaternion.Euler(new Vector3(0, 150, 0));
                    break;
                case 6:
                    transform.rotation = Quaternion.Euler(new Vector3(0, 120, 0));
                    break;
                case 7:
                    transform.rotation = Quaternion.Euler(new Vector3(0, 90, 0));
                    break;
            }

            yield return new WaitForSeconds(SpinSpeed);
        }
    }


    /// <summary>
    /// Waits 0.1 s, then draws the cell in AnimationStep and shows the renderer. Configure must set
    /// AnimationStep and mesh before starting it.
    /// </summary>
    public IEnumerator SetupSingleFrameDisplay()
    {

        yield return new WaitForSeconds(0.1f);
        DisplayFrame();
        GetComponent<Renderer>().enabled = true;
    }

    public void AnimationStart()
    {

        // Resets AnimationStep and EndFrame to the start of ChosenSequence and hides the renderer
        // before the cycle begins.
        SetupAnimation();

        // IsInvoking() with no argument is true while any Invoke on this component is pending,
        // such as a MoveFunction repeat left by an earlier Configure. StopAllCoroutines then also
        // ends the Deactivate that Configure's identity 1 started, and Deactivate is started again
        // at the end so a timer still runs.
        if (IsInvoking() == true)
        {
            StopAllCoroutines();
        }



        if (HasRunBefore == true)
        {
            // On a later run the renderer comes on at once, still showing whatever UVs the mesh
            // last had until CycleUVs draws the next cell.
            GetComponent<Renderer>().enabled = true;
        }
        else if (HasRunBefore == false)
        {
            HasRunBefore = true;
        }

        // Started by name, like the copies that ReStartCycle starts.
        StartCoroutine("CycleUVs");
        StartCoroutine("Deactivate");
    }


    /// <summary>
    /// Takes whole seconds and ignores TimeToDeactivation.
    /// </summary>
    public IEnumerator DelayedDeactivation(int TimeToDeactivate)
    {

        yield return new WaitForSeconds(TimeToDeactivate);
        ShutDown();
    }

    private void OnDisable()
    {
        // Clears the spin flag as well as stopping coroutines, so a spin loop started later does
        // not inherit a switch left at 1.
        SpinSwitch = 0;
        StopAllCoroutines();
    }

    public void ShutDown()
    {
        // Stops this object's spin, coroutines and drift before handing it to cc, so nothing from
        // this run keeps moving or swapping cells afterwards. cc must have been set, or the last
        // call throws.
        SpinSwitch = 0;
        StopAllCoroutines();
        CancelInvoke("MoveFunction");

        cc.UnspawnMultiEffectLarge(this.gameObject);


    }








    /// <summary>
    /// Also fetches the mesh, so it works even when no Configure path has set mesh yet.
    /// </summary>
    public void SetupAnimation()
    {
        GetComponent<Renderer>().enabled = false;

        ThisMeshFilter = GetComponent<MeshFilter>();
        mesh = ThisMeshFilter.mesh;

        // Sequences 1 to 6 each cover one row of the sheet, from the row's first cell to its last.
        // A ChosenSequence outside 1 to 8 leaves both fields unchanged.
        switch (ChosenSequence)
        {
            case 1:
                AnimationStep = 1;
                EndFrame = 8;
                break;
            case 2:
                AnimationStep = 9;
                EndFrame = 16;
                break;
            case 3:
                AnimationStep = 17;
                EndFrame = 24;
                break;
            case 4:
                AnimationStep = 25;
                EndFrame = 32;
                break;
            case 5:
                AnimationStep = 33;
                EndFrame = 40;
                break;
            case 6:
                AnimationStep = 41;
                EndFrame = 48;
                break;
            case 7:
                AnimationStep = 48;
                EndFrame = 56;
                break;
            case 8:
                AnimationStep = 56;
                EndFrame = 64;
                break;
        }
    }


    public void ReStartCycle()
    {
        StartCoroutine("CycleUVs");
    }

    /// <summary>
    /// EndFrame, AnimationStep, CycleSpeed, PassNumber and ChosenSequence form the state of the
    /// CycleUVs loop, and they persist between runs of the same instance.
    /// </summary>
    private int EndFrame = 8;
    private int AnimationStep = 1;
    /// <summary>
    /// Delay in seconds between cell changes from the second CycleUVs pass on.
    /// </summary>
    public float UserChosenCycleSpeed = 0.25f;
    private float CycleSpeed = 0.1f;
    /// <summary>
    /// Is 1 only before the first CycleUVs pass and then stays at 2, so only the first pass on this
    /// instance waits zero seconds.
    /// </summary>
    private int PassNumber = 1;
    private int ChosenSequence = 1;
    private int TimerFlag = 1;

    /// <summary>
    /// Each run advances the cycle by one cell and then starts a fresh copy of itself through
    /// ReStartCycle. The chain ends only when coroutines are stopped or the object is disabled. For
    /// sequence 1 starting at step 1, it shows cells 2 to 8, then 1, then 2 again, so it loops
    /// through eight cells.
    /// </summary>
    public IEnumerator CycleUVs()
    {
        switch (PassNumber)
        {
            case 1:
                CycleSpeed = 0;
                PassNumber = PassNumber + 1;
                break;
            case 2:
                CycleSpeed = UserChosenCycleSpeed;
                break;
            case 3:
                break;
        }
        // WaitForSeconds(0) on the first pass still resumes only on a later frame.
        yield return new WaitForSeconds(CycleSpeed);

        // If AnimationStep is above EndFrame, neither branch runs and no cell is drawn, but the
        // chain still restarts.
        if (AnimationStep < EndFrame)
        {
            AnimationStep = AnimationStep + 1;
            DisplayFrame();
            GetComponent<Renderer>().enabled = true;
        }
        else if (AnimationStep == EndFrame)
        {
            // Back to the sequence's first cell, which is then drawn, so the cell shown after
            // EndFrame is the start cell, not the one after it.
            switch (ChosenSequence)
            {
                case 1:
                    AnimationStep = 1;
                    EndFrame = 8;
                    break;
                case 2:
                    AnimationStep = 9;
                    EndFrame = 16;
                    break;
                case 3:
                    AnimationStep = 17;
                    EndFrame = 24;
                    break;
                case 4:
                    AnimationStep = 25;
                    EndFrame = 32;
                    break;
                case 5:
                    AnimationStep = 33;
                    EndFrame = 40;
                    break;
                case 6:
                    AnimationStep = 41;
                    EndFrame = 48;
                    break;
                case 7:
                    AnimationStep = 48;
                    EndFrame = 56;
                    break;
                case 8:
                    AnimationStep = 56;
                    EndFrame = 64;
                    break;
            }
            DisplayFrame();
            GetComponent<Renderer>().enabled = true;
        }
        // Starting a new coroutine, rather than looping inside this one, means StopAllCoroutines
        // and StopCoroutine by name can end the cycle between passes.
        ReStartCycle();
    }


    /// <summary>
    /// Only hides the renderer. Coroutines, the drift invoke and the object's place with cc are
    /// left as they are.
    /// </summary>
    public void SelfDestruct()
    {

        GetComponent<Renderer>().enabled = false;
    }

    /// <summary>
    /// Cell n sits in column (n-1) mod 8 and row (n-1) / 8, counted from the top of the sheet. Its
    /// u runs from column × 0.125 to 0.125 more, and its v runs from 1 − row × 0.125 down to 0.125
    /// less. For cell 43, (43-1) gives column 2 and row 5, so u runs from 0.25 to 0.375 and v from
    /// 0.375 to 0.25. Index 1 is top-left, 2 top-right, 3 bottom-left and 0 bottom-right.
    /// </summary>
    public void DisplayFrame()
    {
        switch (AnimationStep)
        {

            case 1:
                uvs[1] = new Vector2(0.000f, 1.000f);
                uvs[2] = new Vector2(0.125f, 1.000f);
                uvs[3] = new Vector2(0.000f, 0.875f);
                uvs[0] = new Vector2(0.125f, 0.875f);
                break;
            case 2:
                uvs[1] = new Vector2(0.125f, 1.000f);
                uvs[2] = new Vector2(0.250f, 1.000f);
                uvs[3] = new Vector2(0.125f, 0.875f);
                uvs[0] = new Vector2(0.250f, 0.875f);
                break;
            case 3:
                uvs[1] = new Vector2(0.250f, 1.000f);
                uvs[2] = new Vector2(0.375f, 1.000f);
                uvs[3] = new Vector2(0.250f, 0.875f);
                uvs[0] = new Vector2(0.375f, 0.875f);
                break;
            case 4:
                uvs[1] = new Vector2(0.375f, 1.000f);
                uvs[2] = new Vector2(0.500f, 1.000f);
                uvs[3] = new Vector2(0.375f, 0.875f);
                uvs[0] = new Vector2(0.500f, 0.875f);
                break;
            case 5:
                uvs[1] = new Vector2(0.500f, 1.000f);
                uvs[2] = new Vector2(0.625f, 1.000f);
                uvs[3] = new Vector2(0.500f, 0.875f);
                uvs[0] = new Vector2(0.625f, 0.875f);
                break;
            case 6:
                uvs[1] = new Vector2(0.625f, 1.000f);
                uvs[2] = new Vector2(0.750f, 1.000f);
                uvs[3] = new Vector2(0.625f, 0.875f);
                uvs[0] = new Vector2(0.750f, 0.875f);
                break;
            case 7:
                uvs[1] = new Vector2(0.750f, 1.000f);
                uvs[2] = new Vector2(0.875f, 1.000f);
                uvs[3] = new Vector2(0.750f, 0.875f);
                uvs[0] = new Vector2(0.875f, 0.875f);
                break;
            case 8:
                uvs[1] = new Vector2(0.875f, 1.000f);
                uvs[2] = new Vector2(1.000f, 1.000f);
                uvs[3] = new Vector2(0.875f, 0.875f);
                uvs[0] = new Vector2(1.000f, 0.875f);
                break;
            case 9:
                uvs[1] = new Vector2(0.000f, 0.875f);
                uvs[2] = new Vector2(0.125f, 0.875f);
                uvs[3] = new Vector2(0.000f, 0.750f);
                uvs[0] = new Vector2(0.125f, 0.750f);
                break;
            case 10:
                uvs[1] = new Vector2(0.125f, 0.875f);
                uvs[2] = new Vector2(0.250f, 0.875f);
                uvs[3] = new Vector2(0.125f, 0.750f);
                uvs[0] = new Vector2(0.250f, 0.750f);
                break;
            case 11:
                uvs[1] = new Vector2(0.250f, 0.875f);
                uvs[2] = new Vector2(0.375f, 0.875f);
                uvs[3] = new Vector2(0.250f, 0.750f);
                uvs[0] = new Vector2(0.375f, 0.750f);
                break;
            case 12:
                uvs[1] = new Vector2(0.375f, 0.875f);
                uvs[2] = new Vector2(0.500f, 0.875f);
                uvs[3] = new Vector2(0.375f, 0.750f);
                uvs[0] = new Vector2(0.500f, 0.750f);
                break;
            case 13:
                uvs[1] = new Vector2(0.500f, 0.875f);
                uvs[2] = new Vector2(0.625f, 0.875f);
                uvs[3] = new Vector2(0.500f, 0.750f);
                uvs[0] = new Vector2(0.625f, 0.750f);
                break;
            case 14:
                uvs[1] = new Vector2(0.625f, 0.875f);
                uvs[2] = new Vector2(0.750f, 0.875f);
                uvs[3] = new Vector2(0.625f, 0.750f);
                uvs[0] = new Vector2(0.750f, 0.750f);
                break;
            case 15:
                uvs[1] = new Vector2(0.750f, 0.875f);
                uvs[2] = new Vector2(0.875f, 0.875f);
                uvs[3] = new Vector2(0.750f, 0.750f);
                uvs[0] = new Vector2(0.875f, 0.750f);
                break;
            case 16:
                uvs[1] = new Vector2(0.875f, 0.875f);
                uvs[2] = new Vector2(1.000f, 0.875f);
                uvs[3] = new Vector2(0.875f, 0.750f);
                uvs[0] = new Vector2(1.000f, 0.750f);
                break;
            case 17:
                uvs[1] = new Vector2(0.000f, 0.750f);
                uvs[2] = new Vector2(0.125f, 0.750f);
                uvs[3] = new Vector2(0.000f, 0.625f);
                uvs[0] = new Vector2(0.125f, 0.625f);
                break;
            case 18:
                uvs[1] = new Vector2(0.125f, 0.750f);
                uvs[2] = new Vector2(0.250f, 0.750f);
                uvs[3] = new Vector2(0.125f, 0.625f);
                uvs[0] = new Vector2(0.250f, 0.625f);
                break;
            case 19:
                uvs[1] = new Vector2(0.250f, 0.750f);
                uvs[2] = new Vector2(0.375f, 0.750f);
                uvs[3] = new Vector2(0.250f, 0.625f);
                uvs[0] = new Vector2(0.375f, 0.625f);
                break;
            case 20:
                uvs[1] = new Vector2(0.375f, 0.750f);
                uvs[2] = new Vector2(0.500f, 0.750f);
                uvs[3] = new Vector2(0.375f, 0.625f);
                uvs[0] = new Vector2(0.500f, 0.625f);
                break;
            case 21:
                uvs[1] = new Vector2(0.500f, 0.750f);
                uvs[2] = new Vector2(0.625f, 0.750f);
                uvs[3] = new Vector2(0.500f, 0.625f);
                uvs[0] = new Vector2(0.625f, 0.625f);
                break;
            case 22:
                uvs[1] = new Vector2(0.625f, 0.750f);
                uvs[2] = new Vector2(0.750f, 0.750f);
                uvs[3] = new Vector2(0.625f, 0.625f);
                uvs[0] = new Vector2(0.750f, 0.625f);
                break;
            case 23:
                uvs[1] = new Vector2(0.750f, 0.750f);
                uvs[2] = new Vector2(0.875f, 0.750f);
                uvs[3] = new Vector2(0.750f, 0.625f);
                uvs[0] = new Vector2(0.875f, 0.625f);
                break;
            case 24:
                uvs[1] = new Vector2(0.875f, 0.750f);
                uvs[2] = new Vector2(1.000f, 0.750f);
                uvs[3] = new Vector2(0.875f, 0.625f);
                uvs[0] = new Vector2(1.000f, 0.625f);
                break;
            case 25:
                uvs[1] = new Vector2(0.000f, 0.625f);
                uvs[2] = new Vector2(0.125f, 0.625f);
                uvs[3] = new Vector2(0.000f, 0.500f);
                uvs[0] = new Vector2(0.125f, 0.500f);
                break;
            case 26:
                uvs[1] = new Vector2(0.125f, 0.625f);
                uvs[2] = new Vector2(0.250f, 0.625f);
                uvs[3] = new Vector2(0.125f, 0.500f);
                uvs[0] = new Vector2(0.250f, 0.500f);
                break;
            case 27:
                uvs[1] = new Vector2(0.250f, 0.625f);
                uvs[2] = new Vector2(0.375f, 0.625f);
                uvs[3] = new Vector2(0.250f, 0.500f);
                uvs[0] = new Vector2(0.375f, 0.500f);
                break;
            case 28:
                uvs[1] = new Vector2(0.375f, 0.625f);
                uvs[2] = new Vector2(0.500f, 0.625f);
                uvs[3] = new Vector2(0.375f, 0.500f);
                uvs[0] = new Vector2(0.500f, 0.500f);
                break;
            case 29:
                uvs[1] = new Vector2(0.500f, 0.625f);
                uvs[2] = new Vector2(0.625f, 0.625f);
                uvs[3] = new Vector2(0.500f, 0.500f);
                uvs[0] = new Vector2(0.625f, 0.500f);
                break;
            case 30:
                uvs[1] = new Vector2(0.625f, 0.625f);
                uvs[2] = new Vector2(0.750f, 0.625f);
                uvs[3] = new Vector2(0.625f, 0.500f);
                uvs[0] = new Vector2(0.750f, 0.500f);
                break;
            case 31:
                uvs[1] = new Vector2(0.750f, 0.625f);
                uvs[2] = new Vector2(0.875f, 0.625f);
                uvs[3] = new Vector2(0.750f, 0.500f);
                uvs[0] = new Vector2(0.875f, 0.500f);
                break;
            case 32:
                uvs[1] = new Vector2(0.875f, 0.625f);
                uvs[2] = new Vector2(1.000f, 0.625f);
                uvs[3] = new Vector2(0.875f, 0.500f);
                uvs[0] = new Vector2(1.000f, 0.500f);
                break;
            case 33:
                uvs[1] = new Vector2(0.000f, 0.500f);
                uvs[2] = new Vector2(0.125f, 0.500f);
                uvs[3] = new Vector2(0.000f, 0.375f);
                uvs[0] = new Vector2(0.125f, 0.375f);
                break;
            case 34:
                uvs[1] = new Vector2(0.125f, 0.500f);
                uvs[2] = new Vector2(0.250f, 0.500f);
                uvs[3] = new Vector2(0.125f, 0.375f);
                uvs[0] = new Vector2(0.250f, 0.375f);
                break;
            case 35:
                uvs[1] = new Vector2(0.250f, 0.500f);
                uvs[2] = new Vector2(0.375f, 0.500f);
                uvs[3] = new Vector2(0.250f, 0.375f);
                uvs[0] = new Vector2(0.375f, 0.375f);
                break;
            case 36:
                uvs[1] = new Vector2(0.375f, 0.500f);
                uvs[2] = new Vector2(0.500f, 0.500f);
                uvs[3] = new Vector2(0.375f, 0.375f);
                uvs[0] = new Vector2(0.500f, 0.375f);
                break;
            case 37:
                uvs[1] = new Vector2(0.500f, 0.500f);
                uvs[2] = new Vector2(0.625f, 0.500f);
                uvs[3] = new Vector2(0.500f, 0.375f);
                uvs[0] = new Vector2(0.625f, 0.375f);
                break;
            case 38:
                uvs[1] = new Vector2(0.625f, 0.500f);
                uvs[2] = new Vector2(0.750f, 0.500f);
                uvs[3] = new Vector2(0.625f, 0.375f);
                uvs[0] = new Vector2(0.750f, 0.375f);
                break;
            case 39:
                uvs[1] = new Vector2(0.750f, 0.500f);
                uvs[2] = new Vector2(0.875f, 0.500f);
                uvs[3] = new Vector2(0.750f, 0.375f);
                uvs[0] = new Vector2(0.875f, 0.375f);
                break;
            case 40:
                uvs[1] = new Vector2(0.875f, 0.500f);
                uvs[2] = new Vector2(1.000f, 0.500f);
                uvs[3] = new Vector2(0.875f, 0.375f);
                uvs[0] = new Vector2(1.000f, 0.375f);
                break;
            case 41:
                uvs[1] = new Vector2(0.000f, 0.375f);
                uvs[2] = new Vector2(0.125f, 0.375f);
                uvs[3] = new Vector2(0.000f, 0.250f);
                uvs[0] = new Vector2(0.125f, 0.250f);
                break;
            case 42:
                uvs[1] = new Vector2(0.125f, 0.375f);
                uvs[2] = new Vector2(0.250f, 0.375f);
                uvs[3] = new Vector2(0.125f, 0.250f);
                uvs[0] = new Vector2(0.250f, 0.250f);
                break;
            case 43:
                uvs[1] = new Vector2(0.250f, 0.375f);
                uvs[2] = new Vector2(0.375f, 0.375f);
                uvs[3] = new Vector2(0.250f, 0.250f);
                uvs[0] = new Vector2(0.375f, 0.250f);
                break;
            case 44:
                uvs[1] = new Vector2(0.375f, 0.375f);
                uvs[2] = new Vector2(0.500f, 0.375f);
                uvs[3] = new Vector2(0.375f, 0.250f);
                uvs[0] = new Vector2(0.500f, 0.250f);
                break;
            case 45:
                uvs[1] = new Vector2(0.500f, 0.375f);
                uvs[2] = new Vector2(0.625f, 0.375f);
                uvs[3] = new Vector2(0.500f, 0.250f);
                uvs[0] = new Vector2(0.625f, 0.250f);
                break;
            case 46:
                uvs[1] = new Vector2(0.625f, 0.375f);
                uvs[2] = new Vector2(0.750f, 0.375f);
                uvs[3] = new Vector2(0.625f, 0.250f);
                uvs[0] = new Vector2(0.750f, 0.250f);
                break;
            case 47:
                uvs[1] = new Vector2(0.750f, 0.375f);
                uvs[2] = new Vector2(0.875f, 0.375f);
                uvs[3] = new Vector2(0.750f, 0.250f);
                uvs[0] = new Vector2(0.875f, 0.250f);
                break;
            case 48:
                uvs[1] = new Vector2(0.875f, 0.375f);
                uvs[2] = new Vector2(1.000f, 0.375f);
                uvs[3] = new Vector2(0.875f, 0.250f);
                uvs[0] = new Vector2(1.000f, 0.250f);
                break;
            case 49:
                uvs[1] = new Vector2(0.000f, 0.250f);
                uvs[2] = new Vector2(0.125f, 0.250f);
                uvs[3] = new Vector2(0.000f, 0.125f);
                uvs[0] = new Vector2(0.125f, 0.125f);
                break;
            case 50:
                uvs[1] = new Vector2(0.125f, 0.250f);
                uvs[2] = new Vector2(0.250f, 0.250f);
                uvs[3] = new Vector2(0.125f, 0.125f);
                uvs[0] = new Vector2(0.250f, 0.125f);
                break;
            case 51:
                uvs[1] = new Vector2(0.250f, 0.250f);
                uvs[2] = new Vector2(0.375f, 0.250f);
                uvs[3] = new Vector2(0.250f, 0.125f);
                uvs[0] = new Vector2(0.375f, 0.125f);
                break;
            case 52:
                uvs[1] = new Vector2(0.375f, 0.250f);
                uvs[2] = new Vector2(0.500f, 0.250f);
                uvs[3] = new Vector2(0.375f, 0.125f);
                uvs[0] = new Vector2(0.500f, 0.125f);
                break;
            case 53:
                uvs[1] = new Vector2(0.500f, 0.250f);
                uvs[2] = new Vector2(0.625f, 0.250f);
                uvs[3] = new Vector2(0.500f, 0.125f);
                uvs[0] = new Vector2(0.625f, 0.125f);
                break;
            case 54:
                uvs[1] = new Vector2(0.625f, 0.250f);
                uvs[2] = new Vector2(0.750f, 0.250f);
                uvs[3] = new Vector2(0.625f, 0.125f);
                uvs[0] = new Vector2(0.750f, 0.125f);
                break;
            case 55:
                uvs[1] = new Vector2(0.750f, 0.250f);
                uvs[2] = new Vector2(0.875f, 0.250f);
                uvs[3] = new Vector2(0.750f, 0.125f);
                uvs[0] = new Vector2(0.875f, 0.125f);
                break;
            case 56:
                uvs[1] = new Vector2(0.875f, 0.250f);
                uvs[2] = new Vector2(1.000f, 0.250f);
                uvs[3] = new Vector2(0.875f, 0.125f);
                uvs[0] = new Vector2(1.000f, 0.125f);
                break;
            case 57:
                uvs[1] = new Vector2(0.000f, 0.125f);
                uvs[2] = new Vector2(0.125f, 0.125f);
                uvs[3] = new Vector2(0.000f, 0.000f);
                uvs[0] = new Vector2(0.125f, 0.000f);
                break;
            case 58:
                uvs[1] = new Vector2(0.125f, 0.125f);
                uvs[2] = new Vector2(0.250f, 0.125f);
                uvs[3] = new Vector2(0.125f, 0.000f);
                uvs[0] = new Vector2(0.250f, 0.000f);
                break;
            case 59:
                uvs[1] = new Vector2(0.250f, 0.125f);
                uvs[2] = new Vector2(0.375f, 0.125f);
                uvs[3] = new Vector2(0.250f, 0.000f);
                uvs[0] = new Vector2(0.375f, 0.000f);
                break;
            case 60:
                uvs[1] = new Vector2(0.375f, 0.125f);
                uvs[2] = new Vector2(0.500f, 0.125f);
                uvs[3] = new Vector2(0.375f, 0.000f);
                uvs[0] = new Vector2(0.500f, 0.000f);
                break;
            case 61:
                uvs[1] = new Vector2(0.500f, 0.125f);
                uvs[2] = new Vector2(0.625f, 0.125f);
                uvs[3] = new Vector2(0.500f, 0.000f);
                uvs[0] = new Vector2(0.625f, 0.000f);
                break;
            case 62:
                uvs[1] = new Vector2(0.625f, 0.125f);
                uvs[2] = new Vector2(0.750f, 0.125f);
                uvs[3] = new Vector2(0.625f, 0.000f);
                uvs[0] = new Vector2(0.750f, 0.000f);
                break;
            case 63:
                uvs[1] = new Vector2(0.750f, 0.125f);
                uvs[2] = new Vector2(0.875f, 0.125f);
                uvs[3] = new Vector2(0.750f, 0.000f);
                uvs[0] = new Vector2(0.875f, 0.000f);
                break;
            case 64:
                uvs[1] = new Vector2(0.875f, 0.125f);
                uvs[2] = new Vector2(1.000f, 0.125f);
                uvs[3] = new Vector2(0.875f, 0.000f);
                uvs[0] = new Vector2(1.000f, 0.000f);
                break;


        }

        // Runs for any AnimationStep. A value outside 1 to 64 reassigns whatever cell the array
        // last held.
        mesh.uv = uvs;


    }

}

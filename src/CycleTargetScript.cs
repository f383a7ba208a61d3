/*
 * Moves a pinball card target around a loop of fourteen waypoints and animates its face from an
 * 8×8 sprite sheet by rewriting mesh UVs. RunRoutine sets the cycle to 7 and starts MovementCycle
 * on a repeating timer. Each tick steps one waypoint back, wrapping from 1 to 14, through
 * ChangePosition, and advances the card face through ShowNextCard. Every frame change goes through
 * the shared AnimationStep field: a caller sets it, then starts SetupSingleFrameDisplay, which
 * waits 0.1 s and lets DisplayFrame() turn that number into four UVs. A ball entering the trigger,
 * or GameOver, parks the target at HoldingPosition and cancels the timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CycleTargetScript : MonoBehaviour
{

    /// <summary>
    /// Fourteen scene anchors. ChangePosition copies both position and rotation from the one
    /// matching CyclePosition, so each must be assigned in the inspector or that step fails.
    /// </summary>
    public Transform WayPoint01;
    public Transform WayPoint02;
    public Transform WayPoint03;
    public Transform WayPoint04;
    public Transform WayPoint05;
    public Transform WayPoint06;
    public Transform WayPoint07;
    public Transform WayPoint08;
    public Transform WayPoint09;
    public Transform WayPoint10;
    public Transform WayPoint11;
    public Transform WayPoint12;
    public Transform WayPoint13;
    public Transform WayPoint14;

    /// <summary>
    /// Set and cleared by WhiteModeIsEngaged and WhiteModeIsOver. While true, RunRoutine does
    /// nothing, but a cycle that is already running keeps going.
    /// </summary>
    bool WhiteModeEngaged;

    /// <summary>
    /// Parking spot used at Awake, on a ball hit and on GameOver. The target sits here between
    /// runs.
    /// </summary>
    public Transform HoldingPosition;

    /// <summary>
    /// Guards InvokeRepeating so repeated RunRoutine calls never stack a second MovementCycle
    /// timer. It is cleared wherever the timer is cancelled, so the next RunRoutine can start a
    /// fresh one.
    /// </summary>
    bool AreWeRunning;

    public CentralControllerScript CentralControllerScript;
    public ScoreBoardPELLATOR ScoreBoardPELLATOR;
    public SoundPlayerPELLATOR SoundPlayerPELLATOR;

    public BGStarfieldControl BGStarfieldControl;

    /// <summary>
    /// Seconds between MovementCycle ticks. It is read only when InvokeRepeating starts, so a
    /// change mid-run has no effect until the next start.
    /// </summary>
    float MovementSpeed = 0.5f;

    /// <summary>
    /// Per-object mesh fetched in Awake, whose UVs DisplayFrame() rewrites.
    /// </summary>
    Mesh mesh;
    MeshFilter ThisMeshFilter;
    /// <summary>
    /// Current waypoint index, 1 to 14. It counts down on each tick and wraps from 1 to 14.
    /// </summary>
    int CyclePosition = 1;
    /// <summary>
    /// Card face index, 1 to 4. ShowNextCard turns successive values 2, 3, 4, 1 into frames 46, 47,
    /// 48, 45.
    /// </summary>
    int CardOrderPos = 1;

    /// <summary>
    /// When false, DisplayFrame(int) ignores its argument and shows frame 27. Both override methods
    /// clear it, and EnableIndependantAction sets it again.
    /// </summary>
    bool LightRunOn = true;

    /// <summary>
    /// Shows FrameToDisplay, or frame 27 when LightRunOn is false, after the coroutine's 0.1 s
    /// delay. Example: DisplayFrame(12) with LightRunOn false stores 27, so the coroutine shows the
    /// third cell of the fourth row of the sheet.
    /// </summary>
    public void DisplayFrame(int FrameToDisplay)
    {
        if (LightRunOn)
        {
            AnimationStep = FrameToDisplay;
            StartCoroutine(SetupSingleFrameDisplay());
        }
        else
        {
            AnimationStep = 27;
            StartCoroutine(SetupSingleFrameDisplay());
        }
    }


    /// <summary>
    /// Starts a lap. Calling it again while the timer is running resets CyclePosition to 7 but adds
    /// no second timer.
    /// </summary>
    public void RunRoutine()
    {
        if (WhiteModeEngaged == false)
        {
            // Set to 7 rather than 6 because MovementCycle decrements before it moves, so the
            // first stop is WayPoint06, where this effect is spawned up front.
            CyclePosition = 7;
            CentralControllerScript.CreateMultiEffect(WayPoint06.position, WayPoint06.rotation, 2);

            if (AreWeRunning == false)
            {
                // The near-zero delay makes the first tick fire almost at once, and later ticks
                // follow every MovementSpeed seconds. The method is looked up by its name string,
                // so renaming MovementCycle also breaks both CancelInvoke calls.
                InvokeRepeating("MovementCycle", 0.00001f, MovementSpeed);
                AreWeRunning = true;
            }
        }
    }

    void Awake()
    {
        // The target starts parked at HoldingPosition and stays there until RunRoutine's first
        // tick moves it onto the track.
        transform.position = HoldingPosition.position;
        ThisMeshFilter = GetComponent<MeshFilter>();
        // Reading MeshFilter.mesh gives this object its own mesh copy, so UV edits do not change
        // other objects sharing the asset. A MeshFilter must be on this object.
        mesh = ThisMeshFilter.mesh;
    }

    public void WhiteModeIsEngaged()
    {
        WhiteModeEngaged = true;
    }

    public void WhiteModeIsOver()
    {
        WhiteModeEngaged = false;
    }

    /// <summary>
    /// Parks the target and stops the tick timer without effects or sound. Clearing AreWeRunning
    /// lets the next RunRoutine start a new timer.
    /// </summary>
    public void GameOver()
    {
        transform.position = HoldingPosition.position;
        CancelInvoke("MovementCycle");
        AreWeRunning = false;

    }


    /// <summary>
    /// One timer tick: lowers CyclePosition or wraps it from 1 to 14, then advances the card face
    /// and moves. Trace from RunRoutine: 7 becomes 6, then 5, 4, 3, 2, 1, then 14, 13 and so on
    /// down to 1 again. A value below 1 matches neither branch, and the tick then does nothing.
    /// </summary>
    public void MovementCycle()
    {

        if (CyclePosition > 1)
        {
            CyclePosition = CyclePosition - 1;
            ShowNextCard();
            ChangePosition(CyclePosition);
        }

        else if (CyclePosition == 1)
        {
            // The wrap makes the next stop after waypoint 1 be waypoint 14, closing the loop.
            CyclePosition = 14;
            ShowNextCard();
            ChangePosition(CyclePosition);
        }
    }

    /// <summary>
    /// Only colliders tagged PinBall count. A hit spawns effects 1 and 2 at the current spot, plays
    /// the hit sound and advances the starfield color. It then parks the target and stops the cycle
    /// the same way GameOver does.
    /// </summary>
    private void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "PinBall")
        {
            CentralControllerScript.CreateMultiEffect(transform.position, transform.rotation, 1);
            CentralControllerScript.CreateMultiEffect(transform.position, transform.rotation, 2);
            SoundPlayerPELLATOR.PlayCardTargetHit(); 
            BGStarfieldControl.ShowNextColor();
            transform.position = HoldingPosition.position;
            CancelInvoke("MovementCycle");
            AreWeRunning = false;

        }
    }

    /// <summary>
    /// Advances CardOrderPos and queues the matching frame. It does not check LightRunOn, so card
    /// faces still change while DisplayFrame(int) is forced to 27. Example: starting from 1,
    /// successive calls show 46, 47, 48, then 45 as the index wraps.
    /// </summary>
    public void ShowNextCard()
    {

        if (CardOrderPos < 4)
        {
            CardOrderPos = CardOrderPos + 1;

            switch (CardOrderPos)
            {
                case 1:

                    AnimationStep = 45;
                    StartCoroutine(SetupSingleFrameDisplay());
                    break;

                case 2:

                    AnimationStep = 46;
                    StartCoroutine(SetupSingleFrameDisplay());
                    break;

                case 3:
                    AnimationStep = 47;
                    StartCoroutine(SetupSingleFrameDisplay());
                    break;

                case 4:
                    AnimationStep = 48;
                    StartCoroutine(SetupSingleFrameDisplay());
                    break;
            }
        }
        else if (CardOrderPos == 4)
        {
            // At 4 the index wraps to 1 and frame 45 is shown. A value above 4 matches neither
            // branch, and the call then does nothing.
            CardOrderPos = 1;

            AnimationStep = 45;
            StartCoroutine(SetupSingleFrameDisplay());

        }
    }


    /// <summary>
    /// Plays the movement sound first on every call, then snaps to the chosen waypoint's position
    /// and rotation. An index outside 1 to 14 still plays the sound but leaves the transform
    /// unchanged.
    /// </summary>
    public void ChangePosition(int incoming)
    {

        SoundPlayerPELLATOR.PlayCardMovement();

        switch (incoming)
        {
            case 1:

                transform.position = WayPoint01.position;
                transform.rotation = WayPoint01.rotation;
                break;

            case 2:

                transform.position = WayPoint02.position;
                transform.rotation = WayPoint02.rotation;
                break;

            case 3:

                transform.position = WayPoint03.position;
                transform.rotation = WayPoint03.rotation;
                break;

            case 4:

                transform.position = WayPoint04.position;
                transform.rotation = WayPoint04.rotation;
                break;

            case 5:

                transform.position = WayPoint05.position;
                transform.rotation = WayPoint05.rotation;
                break;

            case 6:

                transform.position = WayPoint06.position;
                transform.rotation = WayPoint06.rotation;
                break;

            case 7:

                transform.position = WayPoint07.position;
                transform.rotation = WayPoint07.rotation;
                break;

            case 8:

                transform.position = WayPoint08.position;
                transform.rotation = WayPoint08.rotation;
                break;

            case 9:

                transform.position = WayPoint09.position;
                transform.rotation = WayPoint09.rotation;
                break;

            case 10:

                transform.position = WayPoint10.position;
                transform.rotation = WayPoint10.rotation;
                break;

            case 11:

                transform.position = WayPoint11.position;
                transform.rotation = WayPoint11.rotation;
                break;

            case 12:

                transform.position = WayPoint12.position;
                transform.rotation = WayPoint12.rotation;
                break;

            case 13:

                transform.position = WayPoint13.position;
                transform.rotation = WayPoint13.rotation;
                break;

            case 14:

                transform.position = WayPoint14.position;
                transform.rotation = WayPoint14.rotation;
                break;
        }
    }
    /// <summary>
    /// After 0.1 s it applies whatever AnimationStep holds at that moment, not the value it held
    /// when the coroutine started. If several of these coroutines start within 0.1 s, each shows
    /// the last value written. The renderer is turned on only after the UVs are set, so the object
    /// appears already showing its new frame.
    /// </summary>
    public IEnumerator SetupSingleFrameDisplay()
    {
        yield return new WaitForSeconds(0.1f);

        DisplayFrame();
        GetComponent<Renderer>().enabled = true;

    }


    /// <summary>
    /// Shows frame 27 and clears LightRunOn, so later DisplayFrame(int) calls keep showing 27.
    /// </summary>
    public void LightOffOverRide()
    {
        LightRunOn = false;

        AnimationStep = 27;
        StartCoroutine(SetupSingleFrameDisplay());
    }

    /// <summary>
    /// Shows frame 28 and, like LightOffOverRide, clears LightRunOn, so the next DisplayFrame(int)
    /// call replaces 28 with 27.
    /// </summary>
    public void LightOnOverRide()
    {
        LightRunOn = false;

        AnimationStep = 28;
        StartCoroutine(SetupSingleFrameDisplay());
    }

    /// <summary>
    /// Lets DisplayFrame(int) show requested frames again. It does not redraw, so the current face
    /// stays until the next frame request.
    /// </summary>
    public void EnableIndependantAction()
    {
        LightRunOn = true;

    }

    /// <summary>
    /// Reused four-entry UV buffer. NonSerialized keeps Unity from serializing it, so the
    /// four-entry array from the field initializer is what DisplayFrame() fills.
    /// </summary>
    [System.NonSerialized]
    public Vector2[] uvs = new Vector2[4];
    /// <summary>
    /// Frame number, 1 to 64, shared by every caller. Setting it has no visible effect until
    /// DisplayFrame() runs.
    /// </summary>
    int AnimationStep = 1;

    /// <summary>
    /// Maps AnimationStep n to one cell of an 8×8 sheet, each cell 0.125 wide and tall, numbered
    /// left to right from the top row. The column is (n−1) mod 8 and the row is (n−1) div 8. U runs
    /// from column×0.125 to 0.125 more, and V runs down from 1−row×0.125 by 0.125. Example: n=45
    /// gives column 4 and row 5, so U runs 0.5 to 0.625 and V runs 0.375 to 0.25. Index 1 takes the
    /// top-left corner, 2 the top-right, 3 the bottom-left and 0 the bottom-right.
    /// </summary>
    public void DisplayFrame()
    {
        switch (AnimationStep)
        {
            case 1:
            uvs[1] = new Vector2(0.0f, 1.0f);
            uvs[2] = new Vector2(0.125f, 1.0f);
            uvs[3] = new Vector2(0.0f, 0.875f);
            uvs[0] = new Vector2(0.125f, 0.875f);
            break;

            case 2:
            uvs[1] = new Vector2(0.125f, 1.0f);
            uvs[2] = new Vector2(0.25f, 1.0f);
            uvs[3] = new Vector2(0.125f, 0.875f);
            uvs[0] = new Vector2(0.25f, 0.875f);
            break;

            case 3:
            uvs[1] = new Vector2(0.25f, 1.0f);
            uvs[2] = new Vector2(0.375f, 1.0f);
            uvs[3] = new Vector2(0.25f, 0.875f);
            uvs[0] = new Vector2(0.375f, 0.875f);
            break;

            case 4:
            uvs[1] = new Vector2(0.375f, 1.0f);
            uvs[2] = new Vector2(0.5f, 1.0f);
            uvs[3] = new Vector2(0.375f, 0.875f);
            uvs[0] = new Vector2(0.5f, 0.875f);
            break;

            case 5:
            uvs[1] = new Vector2(0.5f, 1.0f);
            uvs[2] = new Vector2(0.625f, 1.0f);
            uvs[3] = new Vector2(0.5f, 0.875f);
            uvs[0] = new Vector2(0.625f, 0.875f);
            break;

            case 6:
            uvs[1] = new Vector2(0.625f, 1);
            uvs[2] = new Vector2(0.75f, 1);
            uvs[3] = new Vector2(0.625f, 0.875f);
            uvs[0] = new Vector2(0.75f, 0.875f);
            break;

            case 7:
            uvs[1] = new Vector2(0.75f, 1);
            uvs[2] = new Vector2(0.875f, 1);
            uvs[3] = new Vector2(0.75f, 0.875f);
            uvs[0] = new Vector2(0.875f, 0.875f);
            break;

            case 8:
            uvs[1] = new Vector2(0.875f, 1);
            uvs[2] = new Vector2(1f, 1);
            uvs[3] = new Vector2(0.875f, 0.875f);
            uvs[0] = new Vector2(1f, 0.875f);
            break;

            case 9:
            uvs[1] = new Vector2(0.0f, 0.875f);
            uvs[2] = new Vector2(0.125f, 0.875f);
            uvs[3] = new Vector2(0.0f, 0.75f);
            uvs[0] = new Vector2(0.125f, 0.75f);
            break;

            case 10:
            uvs[1] = new Vector2(0.125f, 0.875f);
            uvs[2] = new Vector2(0.25f, 0.875f);
            uvs[3] = new Vector2(0.125f, 0.75f);
            uvs[0] = new Vector2(0.25f, 0.75f);
            break;

            case 11:
            uvs[1] = new Vector2(0.25f, 0.875f);
            uvs[2] = new Vector2(0.375f, 0.875f);
            uvs[3] = new Vector2(0.25f, 0.75f);
            uvs[0] = new Vector2(0.375f, 0.75f);
            break;

            case 12:
            uvs[1] = new Vector2(0.375f, 0.875f);
            uvs[2] = new Vector2(0.5f, 0.875f);
            uvs[3] = new Vector2(0.375f, 0.75f);
            uvs[0] = new Vector2(0.5f, 0.75f);
            break;

            case 13:
            uvs[1] = new Vector2(0.5f, 0.875f);
            uvs[2] = new Vector2(0.625f, 0.875f);
            uvs[3] = new Vector2(0.5f, 0.75f);
            uvs[0] = new Vector2(0.625f, 0.75f);
            break;

            case 14:
            uvs[1] = new Vector2(0.625f, 0.875f);
            uvs[2] = new Vector2(0.75f, 0.875f);
            uvs[3] = new Vector2(0.625f, 0.75f);
            uvs[0] = new Vector2(0.75f, 0.75f);
            break;

            case 15:
            uvs[1] = new Vector2(0.75f, 0.875f);
            uvs[2] = new Vector2(0.875f, 0.875f);
            uvs[3] = new Vector2(0.75f, 0.75f);
            uvs[0] = new Vector2(0.875f, 0.75f);
            break;

            case 16:
            uvs[1] = new Vector2(0.875f, 0.875f);
            uvs[2] = new Vector2(1.0f, 0.875f);
            uvs[3] = new Vector2(0.875f, 0.75f);
            uvs[0] = new Vector2(1.0f, 0.75f);
            break;

            case 17:
            uvs[1] = new Vector2(0.0f, 0.75f);
            uvs[2] = new Vector2(0.125f, 0.75f);
            uvs[3] = new Vector2(0.0f, 0.625f);
            uvs[0] = new Vector2(0.125f, 0.625f);
            break;

            case 18:
            uvs[1] = new Vector2(0.125f, 0.75f);
            uvs[2] = new Vector2(0.25f, 0.75f);
            uvs[3] = new Vector2(0.125f, 0.625f);
            uvs[0] = new Vector2(0.25f, 0.625f);
            break;

            case 19:
            uvs[1] = new Vector2(0.25f, 0.75f);
            uvs[2] = new Vector2(0.375f, 0.75f);
            uvs[3] = new Vector2(0.25f, 0.625f);
            uvs[0] = new Vector2(0.375f, 0.625f);
            break;

            case 20:
            uvs[1] = new Vector2(0.375f, 0.75f);
            uvs[2] = new Vector2(0.5f, 0.75f);
            uvs[3] = new Vector2(0.375f, 0.625f);
            uvs[0] = new Vector2(0.5f, 0.625f);
            break;

            case 21:
            uvs[1] = new Vector2(0.5f, 0.75f);
            uvs[2] = new Vector2(0.625f, 0.75f);
            uvs[3] = new Vector2(0.5f, 0.625f);
            uvs[0] = new Vector2(0.625f, 0.625f);
            break;

            case 22:
            uvs[1] = new Vector2(0.625f, 0.75f);
            uvs[2] = new Vector2(0.75f, 0.75f);
            uvs[3] = new Vector2(0.625f, 0.625f);
            uvs[0] = new Vector2(0.75f, 0.625f);
            break;

            case 23:
            uvs[1] = new Vector2(0.75f, 0.75f);
            uvs[2] = new Vector2(0.875f, 0.75f);
            uvs[3] = new Vector2(0.75f, 0.625f);
            uvs[0] = new Vector2(0.875f, 0.625f);
            break;

            case 24:
            uvs[1] = new Vector2(0.875f, 0.75f);
            uvs[2] = new Vector2(1.0f, 0.75f);
            uvs[3] = new Vector2(0.875f, 0.625f);
            uvs[0] = new Vector2(1.0f, 0.625f);
            break;

            case 25:
            uvs[1] = new Vector2(0.0f, 0.625f);
            uvs[2] = new Vector2(0.125f, 0.625f);
            uvs[3] = new Vector2(0.0f, 0.5f);
            uvs[0] = new Vector2(0.125f, 0.5f);
            break;

            case 26:
            uvs[1] = new Vector2(0.125f, 0.625f);
            uvs[2] = new Vector2(0.25f, 0.625f);
            uvs[3] = new Vector2(0.125f, 0.5f);
            uvs[0] = new Vector2(0.25f, 0.5f);
            break;

            case 27:
            uvs[1] = new Vector2(0.25f, 0.625f);
            uvs[2] = new Vector2(0.375f, 0.625f);
            uvs[3] = new Vector2(0.25f, 0.5f);
            uvs[0] = new Vector2(0.375f, 0.5f);
            break;

            case 28:
            uvs[1] = new Vector2(0.375f, 0.625f);
            uvs[2] = new Vector2(0.5f, 0.625f);
            uvs[3] = new Vector2(0.375f, 0.5f);
            uvs[0] = new Vector2(0.5f, 0.5f);
            break;

            case 29:
            uvs[1] = new Vector2(0.5f, 0.625f);
            uvs[2] = new Vector2(0.625f, 0.625f);
            uvs[3] = new Vector2(0.5f, 0.5f);
            uvs[0] = new Vector2(0.625f, 0.5f);
            break;

            case 30:
            uvs[1] = new Vector2(0.625f, 0.625f);
            uvs[2] = new Vector2(0.75f, 0.625f);
            uvs[3] = new Vector2(0.625f, 0.5f);
            uvs[0] = new Vector2(0.75f, 0.5f);
            break;

            case 31:
            uvs[1] = new Vector2(0.75f, 0.625f);
            uvs[2] = new Vector2(0.875f, 0.625f);
            uvs[3] = new Vector2(0.75f, 0.5f);
            uvs[0] = new Vector2(0.875f, 0.5f);
            break;

            case 32:
            uvs[1] = new Vector2(0.875f, 0.625f);
            uvs[2] = new Vector2(1.0f, 0.625f);
            uvs[3] = new Vector2(0.875f, 0.5f);
            uvs[0] = new Vector2(1.0f, 0.5f);
            break;

            case 33:
            uvs[1] = new Vector2(0.0f, 0.5f);
            uvs[2] = new Vector2(0.125f, 0.5f);
            uvs[3] = new Vector2(0.0f, 0.375f);
            uvs[0] = new Vector2(0.125f, 0.375f);
            break;

            case 34:
            uvs[1] = new Vector2(0.125f, 0.5f);
            uvs[2] = new Vector2(0.25f, 0.5f);
            uvs[3] = new Vector2(0.125f, 0.375f);
            uvs[0] = new Vector2(0.25f, 0.375f);
            break;

            case 35:
            uvs[1] = new Vector2(0.25f, 0.5f);
            uvs[2] = new Vector2(0.375f, 0.5f);
            uvs[3] = new Vector2(0.25f, 0.375f);
            uvs[0] = new Vector2(0.375f, 0.375f);
            break;

            case 36:
            uvs[1] = new Vector2(0.375f, 0.5f);
            uvs[2] = new Vector2(0.5f, 0.5f);
            uvs[3] = new Vector2(0.375f, 0.375f);
            uvs[0] = new Vector2(0.5f, 0.375f);
            break;

            case 37:
            uvs[1] = new Vector2(0.5f, 0.5f);
            uvs[2] = new Vector2(0.625f, 0.5f);
            uvs[3] = new Vector2(0.5f, 0.375f);
            uvs[0] = new Vector2(0.625f, 0.375f);
            break;

            case 38:
            uvs[1] = new Vector2(0.625f, 0.5f);
            uvs[2] = new Vector2(0.75f, 0.5f);
            uvs[3] = new Vector2(0.625f, 0.375f);
            uvs[0] = new Vector2(0.75f, 0.375f);
            break;

            case 39:
            uvs[1] = new Vector2(0.75f, 0.5f);
            uvs[2] = new Vector2(0.875f, 0.5f);
            uvs[3] = new Vector2(0.75f, 0.375f);
            uvs[0] = new Vector2(0.875f, 0.375f);
            break;

            case 40:
            uvs[1] = new Vector2(0.875f, 0.5f);
            uvs[2] = new Vector2(1.0f, 0.5f);
            uvs[3] = new Vector2(0.875f, 0.375f);
            uvs[0] = new Vector2(1.0f, 0.375f);
            break;

            case 41:
            uvs[1] = new Vector2(0.0f, 0.375f);
            uvs[2] = new Vector2(0.125f, 0.375f);
            uvs[3] = new Vector2(0.0f, 0.25f);
            uvs[0] = new Vector2(0.125f, 0.25f);
            break;

            case 42:
            uvs[1] = new Vector2(0.125f, 0.375f);
            uvs[2] = new Vector2(0.25f, 0.375f);
            uvs[3] = new Vector2(0.125f, 0.25f);
            uvs[0] = new Vector2(0.25f, 0.25f);
            break;

            case 43:
            uvs[1] = new Vector2(0.25f, 0.375f);
            uvs[2] = new Vector2(0.375f, 0.375f);
            uvs[3] = new Vector2(0.25f, 0.25f);
            uvs[0] = new Vector2(0.375f, 0.25f);
            break;

            case 44:
            uvs[1] = new Vector2(0.375f, 0.375f);
            uvs[2] = new Vector2(0.5f, 0.375f);
            uvs[3] = new Vector2(0.375f, 0.25f);
            uvs[0] = new Vector2(0.5f, 0.25f);
            break;

            case 45:
            uvs[1] = new Vector2(0.5f, 0.375f);
            uvs[2] = new Vector2(0.625f, 0.375f);
            uvs[3] = new Vector2(0.5f, 0.25f);
            uvs[0] = new Vector2(0.625f, 0.25f);
            break;

            case 46:
            uvs[1] = new Vector2(0.625f, 0.375f);
            uvs[2] = new Vector2(0.75f, 0.375f);
            uvs[3] = new Vector2(0.625f, 0.25f);
            uvs[0] = new Vector2(0.75f, 0.25f);
            break;

            case 47:
            uvs[1] = new Vector2(0.75f, 0.375f);
            uvs[2] = new Vector2(0.875f, 0.375f);
            uvs[3] = new Vector2(0.75f, 0.25f);
            uvs[0] = new Vector2(0.875f, 0.25f);
            break;

            case 48:
            uvs[1] = new Vector2(0.875f, 0.375f);
            uvs[2] = new Vector2(1.0f, 0.375f);
            uvs[3] = new Vector2(0.875f, 0.25f);
            uvs[0] = new Vector2(1.0f, 0.25f);
            break;

            case 49:
            uvs[1] = new Vector2(0.0f, 0.25f);
            uvs[2] = new Vector2(0.125f, 0.25f);
            uvs[3] = new Vector2(0.0f, 0.125f);
            uvs[0] = new Vector2(0.125f, 0.125f);
            break;

            case 50:
            uvs[1] = new Vector2(0.125f, 0.25f);
            uvs[2] = new Vector2(0.25f, 0.25f);
            uvs[3] = new Vector2(0.125f, 0.125f);
            uvs[0] = new Vector2(0.25f, 0.125f);
            break;

            case 51:
            uvs[1] = new Vector2(0.25f, 0.25f);
            uvs[2] = new Vector2(0.375f, 0.25f);
            uvs[3] = new Vector2(0.25f, 0.125f);
            uvs[0] = new Vector2(0.375f, 0.125f);
            break;

            case 52:
            uvs[1] = new Vector2(0.375f, 0.25f);
            uvs[2] = new Vector2(0.5f, 0.25f);
            uvs[3] = new Vector2(0.375f, 0.125f);
            uvs[0] = new Vector2(0.5f, 0.125f);
            break;

            case 53:
            uvs[1] = new Vector2(0.5f, 0.25f);
            uvs[2] = new Vector2(0.625f, 0.25f);
            uvs[3] = new Vector2(0.5f, 0.125f);
            uvs[0] = new Vector2(0.625f, 0.125f);
            break;

            case 54:
            uvs[1] = new Vector2(0.625f, 0.25f);
            uvs[2] = new Vector2(0.75f, 0.25f);
            uvs[3] = new Vector2(0.625f, 0.125f);
            uvs[0] = new Vector2(0.75f, 0.125f);
            break;

            case 55:
            uvs[1] = new Vector2(0.75f, 0.25f);
            uvs[2] = new Vector2(0.875f, 0.25f);
            uvs[3] = new Vector2(0.75f, 0.125f);
            uvs[0] = new Vector2(0.875f, 0.125f);
            break;

            case 56:
            uvs[1] = new Vector2(0.875f, 0.25f);
            uvs[2] = new Vector2(1.0f, 0.25f);
            uvs[3] = new Vector2(0.875f, 0.125f);
            uvs[0] = new Vector2(1.0f, 0.125f);
            break;

            case 57:
            uvs[1] = new Vector2(0.0f, 0.125f);
            uvs[2] = new Vector2(0.125f, 0.125f);
            uvs[3] = new Vector2(0.0f, 0.0f);
            uvs[0] = new Vector2(0.125f, 0.0f);
            break;

            case 58:
            uvs[1] = new Vector2(0.125f, 0.125f);
            uvs[2] = new Vector2(0.25f, 0.125f);
            uvs[3] = new Vector2(0.125f, 0.0f);
            uvs[0] = new Vector2(0.25f, 0.0f);
            break;

            case 59:
            uvs[1] = new Vector2(0.25f, 0.125f);
            uvs[2] = new Vector2(0.375f, 0.125f);
            uvs[3] = new Vector2(0.25f, 0.0f);
            uvs[0] = new Vector2(0.375f, 0.0f);
            break;

            case 60:
            uvs[1] = new Vector2(0.375f, 0.125f);
            uvs[2] = new Vector2(0.5f, 0.125f);
            uvs[3] = new Vector2(0.375f, 0.0f);
            uvs[0] = new Vector2(0.5f, 0.0f);
            break;

            case 61:
            uvs[1] = new Vector2(0.5f, 0.125f);
            uvs[2] = new Vector2(0.625f, 0.125f);
            uvs[3] = new Vector2(0.5f, 0.0f);
            uvs[0] = new Vector2(0.625f, 0.0f);
            break;

            case 62:
            uvs[1] = new Vector2(0.625f, 0.125f);
            uvs[2] = new Vector2(0.75f, 0.125f);
            uvs[3] = new Vector2(0.625f, 0.0f);
            uvs[0] = new Vector2(0.75f, 0.0f);
            break;

            case 63:
            uvs[1] = new Vector2(0.75f, 0.125f);
            uvs[2] = new Vector2(0.875f, 0.125f);
            uvs[3] = new Vector2(0.75f, 0.0f);
            uvs[0] = new Vector2(0.875f, 0.0f);
            break;

            case 64:
            uvs[1] = new Vector2(0.875f, 0.125f);
            uvs[2] = new Vector2(1.0f, 0.125f);
            uvs[3] = new Vector2(0.875f, 0.0f);
            uvs[0] = new Vector2(1.0f, 0.0f);
            break;
        }
        // Assigning the whole array pushes the UVs to the mesh. For a number outside 1 to 64 no
        // case runs, and the previous UVs are applied again.
        mesh.uv = uvs;
    }
}

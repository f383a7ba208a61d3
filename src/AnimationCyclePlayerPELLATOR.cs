/*
 * Plays a looping flipbook on a quad by rewriting its UV coordinates to step through one row of an
 * 8 by 8 texture atlas. Awake hides the renderer, takes the mesh, maps ChosenSequence to a range
 * of eight frame numbers and starts CycleUVs. Each CycleUVs run waits, then either advances
 * AnimationStep or wraps it to the row's first frame. It then calls ChangeUVs to write that cell's
 * corners into mesh.uv, shows the renderer and starts the next run through ReStartCycle.
 * AnimationStep, EndFrame, CycleSpeed and PassNumber are the state these runs share.
 */
using UnityEngine;
using System.Collections;

public class AnimationCyclePlayerPELLATOR : MonoBehaviour
{
    /// <summary>
    /// Only read by SelfDestruct, as the number of seconds it waits after hiding the renderer.
    /// </summary>
    public float DelayAfterAnimation;        //Use this to avoid repetition right after the cycle has finished.
    /// <summary>
    /// Four UV corners that ChangeUVs fills and assigns to mesh.uv. Index 1 is the cell's top-left,
    /// 2 top-right, 3 bottom-left and 0 bottom-right, and this order has to match the quad's vertex
    /// order.
    /// </summary>
    public Vector2[] uvs = new Vector2[4];
    /// <summary>
    /// Set from the MeshFilter in Awake, so any value given in the Inspector is replaced; ChangeUVs
    /// writes its UVs to this mesh.
    /// </summary>
    public Mesh mesh;
    /// <summary>
    /// Filled in Awake and used there only to reach the mesh.
    /// </summary>
    private MeshFilter ThisMeshFilter;

    /// <summary>
    /// Seconds between frames from the second pass on; the first pass waits zero seconds instead.
    /// </summary>
    public float UserChosenCycleSpeed = 0.25f;
    /// <summary>
    /// Selects which atlas row plays: sequence n uses frames (n-1)*8+1 to n*8, so 3 gives 17 to 24.
    /// Values outside 1 to 8 match no case, and AnimationStep and EndFrame keep the values they
    /// already had.
    /// </summary>
    public int ChosenSequence = 1;
    /// <summary>
    /// Last frame of the chosen row; CycleUVs advances AnimationStep up to this value and then
    /// wraps back.
    /// </summary>
    private int EndFrame = 8;
    /// <summary>
    /// Current frame number, 1 to 64, counted left to right and then top to bottom across the
    /// atlas. It is public but is overwritten in Awake for sequences 1 to 8.
    /// </summary>
    public int AnimationStep = 1;

    /// <summary>
    /// Delay for the current pass, set by CycleUVs from PassNumber before each wait.
    /// </summary>
    private float CycleSpeed = 0.5f;
    /// <summary>
    /// Equals 1 only on the very first pass; CycleUVs raises it to 2 once, and it stays there.
    /// </summary>
    private int PassNumber = 1;

    public void Awake()
    {
        // Kept hidden until CycleUVs has written a cell's UVs, so the quad is not drawn with the
        // mesh's initial UVs.
        GetComponent<Renderer>().enabled = false;
        ThisMeshFilter = GetComponent<MeshFilter>();
        // Needs a MeshFilter on the same GameObject; without one this line throws and the cycle is
        // never started.
        mesh = ThisMeshFilter.mesh;

        //Launch Sequence Setup.

        switch (ChosenSequence)
        {
            // Each case sets the first and last frame of one atlas row: row n starts at (n-1)*8+1
            // and ends seven frames later, so case 5 gives 33 to 40.
            case 1:
                // Starting at the row's first frame means the first pass shows frame 2, because
                // CycleUVs increments before drawing; frame 1 appears only after the wrap.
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
                AnimationStep = 49;
                EndFrame = 56;
                break;
            case 8:
                AnimationStep = 57;
                EndFrame = 64;
                break;

        }

        // Begins the frame loop once the row is set; from here each run keeps the loop going by
        // calling ReStartCycle.
        StartCoroutine("CycleUVs");
    }

    /// <summary>
    /// Starts a fresh CycleUVs coroutine. CycleUVs calls this as its last step, so the loop is a
    /// chain of short coroutines, each doing one frame, rather than one long-running loop.
    /// </summary>
    public void ReStartCycle()
    {

        StartCoroutine("CycleUVs");
    }

    /// <summary>
    /// One frame step: picks the delay, waits, moves to the next frame or wraps, redraws and then
    /// schedules the next step.
    /// </summary>
    public IEnumerator CycleUVs()
    {
        // PassNumber gives only the first run no delay. The zero-second wait still yields once
        // before that first frame is drawn.
        switch (PassNumber)
        {
            case 1:
                CycleSpeed = 0;     //Avoid a delay caused by this script and the edge of the box.
                // Moves on to pass 2, so every later run takes case 2.
                PassNumber++;
                break;
            case 2:
                // Read again on each pass, so changing UserChosenCycleSpeed at runtime takes
                // effect from the next frame.
                CycleSpeed = UserChosenCycleSpeed;
                break;
            case 3:
                break;

        }

        // WaitForSeconds uses scaled time, so Time.timeScale stretches or shrinks this wait.
        yield return new WaitForSeconds(CycleSpeed);



        // Within the row, advance one frame. For sequence 2 this takes 9 to 10, and so on up to
        // 16.
        if (AnimationStep < EndFrame)
        {
            AnimationStep++;
            ChangeUVs();
            // Turned on again after every UV write, so a renderer hidden by other code reappears
            // on the next step.
            GetComponent<Renderer>().enabled = true;

        }
        else if (AnimationStep == EndFrame)
        {
            // Wrap: once the row's last frame has been shown, jump back to its first frame using
            // the same table as Awake, so sequence 2 goes from 16 to 9. The two tables must be
            // changed together.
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
                    AnimationStep = 49;
                    EndFrame = 56;
                    break;
                case 8:
                    AnimationStep = 57;
                    EndFrame = 64;
                    break;

            }
            // Draws the row's first frame. One full cycle of sequence 1 therefore shows frames 2
            // through 8 and then 1.
            ChangeUVs();
            GetComponent<Renderer>().enabled = true;

        }

        // Runs after either branch. It also runs when AnimationStep is above EndFrame; then no
        // frame is drawn and the loop just waits again.
        ReStartCycle();
    }

    /// <summary>
    /// Hides the renderer and waits DelayAfterAnimation seconds, with nothing after the wait.
    /// CycleUVs keeps running meanwhile, and its next step turns the renderer back on.
    /// </summary>
    public IEnumerator SelfDestruct()
    {
        GetComponent<Renderer>().enabled = false;
        yield return new WaitForSeconds(DelayAfterAnimation);
    }
    /// <summary>
    /// Maps AnimationStep n to one cell of an 8 by 8 atlas whose cells are 0.125 wide and high.
    /// Column c=(n-1)%8 gives u from c*0.125 to (c+1)*0.125. Row r=(n-1)/8 counts down from the
    /// top, giving v from 1-(r+1)*0.125 to 1-r*0.125. For example, frame 19 is row 2, column 2, so
    /// u runs 0.25 to 0.375 and v 0.625 to 0.75.
    /// </summary>
    public void ChangeUVs()
    {
        // A step outside 1 to 64 matches no case and leaves uvs unchanged, so the previous cell is
        // written again.
        switch (AnimationStep)
        {
            // Row 0, the top strip from v 0.875 to 1, holds frames 1 to 8, which make up sequence
            // 1.
            case 1:
                uvs[1] = new Vector2(0, 1f);
                uvs[2] = new Vector2(0.125f, 1f);
                uvs[3] = new Vector2(0, 0.875f);
                uvs[0] = new Vector2(0.125f, 0.875f);
                break;
            case 2:
                uvs[1] = new Vector2(0.125f, 1f);
                uvs[2] = new Vector2(0.25f, 1f);
                uvs[3] = new Vector2(0.125f, 0.875f);
                uvs[0] = new Vector2(0.25f, 0.875f);
                break;
            case 3:
                uvs[1] = new Vector2(0.25f, 1f);
                uvs[2] = new Vector2(0.375f, 1f);
                uvs[3] = new Vector2(0.25f, 0.875f);
                uvs[0] = new Vector2(0.375f, 0.875f);
                break;
            case 4:
                uvs[1] = new Vector2(0.375f, 1f);
                uvs[2] = new Vector2(0.5f, 1f);
                uvs[3] = new Vector2(0.375f, 0.875f);
                uvs[0] = new Vector2(0.5f, 0.875f);
                break;
            case 5:
                uvs[1] = new Vector2(0.5f, 1f);
                uvs[2] = new Vector2(0.625f, 1f);
                uvs[3] = new Vector2(0.5f, 0.875f);
                uvs[0] = new Vector2(0.625f, 0.875f);
                break;
            case 6:
                uvs[1] = new Vector2(0.625f, 1f);
                uvs[2] = new Vector2(0.75f, 1f);
                uvs[3] = new Vector2(0.625f, 0.875f);
                uvs[0] = new Vector2(0.75f, 0.875f);
                break;
            case 7:
                uvs[1] = new Vector2(0.75f, 1f);
                uvs[2] = new Vector2(0.875f, 1f);
                uvs[3] = new Vector2(0.75f, 0.875f);
                uvs[0] = new Vector2(0.875f, 0.875f);
                break;
            // Last column of the row, where u reaches 1 at the texture's right edge. Frame 8 is
            // EndFrame for sequence 1, so the next step wraps.
            case 8:
                uvs[1] = new Vector2(0.875f, 1f);
                uvs[2] = new Vector2(1f, 1f);
                uvs[3] = new Vector2(0.875f, 0.875f);
                uvs[0] = new Vector2(1f, 0.875f);
                break;


            // Row 1, from v 0.75 to 0.875, holds frames 9 to 16, which make up sequence 2.
            case 9:
                uvs[1] = new Vector2(0, 0.875f);
                uvs[2] = new Vector2(0.125f, 0.875f);
                uvs[3] = new Vector2(0, 0.75f);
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
                uvs[2] = new Vector2(1f, 0.875f);
                uvs[3] = new Vector2(0.875f, 0.75f);
                uvs[0] = new Vector2(1f, 0.75f);
                break;

            // Row 2, from v 0.625 to 0.75, holds frames 17 to 24, which make up sequence 3.
            case 17:
                uvs[1] = new Vector2(0, 0.75f);
                uvs[2] = new Vector2(0.125f, 0.75f);
                uvs[3] = new Vector2(0, 0.625f);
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
                uvs[2] = new Vector2(1f, 0.75f);
                uvs[3] = new Vector2(0.875f, 0.625f);
                uvs[0] = new Vector2(1f, 0.625f);
                break;

            // Row 3, from v 0.5 to 0.625, holds frames 25 to 32, which make up sequence 4.
            case 25:
                uvs[1] = new Vector2(0, 0.625f);
                uvs[2] = new Vector2(0.125f, 0.625f);
                uvs[3] = new Vector2(0, 0.5f);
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
                uvs[2] = new Vector2(1f, 0.625f);
                uvs[3] = new Vector2(0.875f, 0.5f);
                uvs[0] = new Vector2(1f, 0.5f);
                break;

            // Row 4, from v 0.375 to 0.5, holds frames 33 to 40, which make up sequence 5.
            case 33:
                uvs[1] = new Vector2(0, 0.5f);
                uvs[2] = new Vector2(0.125f, 0.5f);
                uvs[3] = new Vector2(0, 0.375f);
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
                uvs[2] = new Vector2(1f, 0.5f);
                uvs[3] = new Vector2(0.875f, 0.375f);
                uvs[0] = new Vector2(1f, 0.375f);
                break;

            // Row 5, from v 0.25 to 0.375, holds frames 41 to 48, which make up sequence 6.
            case 41:
                uvs[1] = new Vector2(0, 0.375f);
                uvs[2] = new Vector2(0.125f, 0.375f);
                uvs[3] = new Vector2(0, 0.25f);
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
                uvs[2] = new Vector2(1f, 0.375f);
                uvs[3] = new Vector2(0.875f, 0.25f);
                uvs[0] = new Vector2(1f, 0.25f);
                break;

            // Row 6, from v 0.125 to 0.25, holds frames 49 to 56, which make up sequence 7.
            case 49:
                uvs[1] = new Vector2(0, 0.25f);
                uvs[2] = new Vector2(0.125f, 0.25f);
                uvs[3] = new Vector2(0, 0.125f);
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
                uvs[2] = new Vector2(1f, 0.25f);
                uvs[3] = new Vector2(0.875f, 0.125f);
                uvs[0] = new Vector2(1f, 0.125f);
                break;

            // Row 7, the bottom strip from v 0 to 0.125, holds frames 57 to 64, which make up
            // sequence 8.
            case 57:
                uvs[1] = new Vector2(0, 0.125f);
                uvs[2] = new Vector2(0.125f, 0.125f);
                uvs[3] = new Vector2(0, 0f);
                uvs[0] = new Vector2(0.125f, 0f);
                break;
            case 58:
                uvs[1] = new Vector2(0.125f, 0.125f);
                uvs[2] = new Vector2(0.25f, 0.125f);
                uvs[3] = new Vector2(0.125f, 0f);
                uvs[0] = new Vector2(0.25f, 0f);
                break;
            case 59:
                uvs[1] = new Vector2(0.25f, 0.125f);
                uvs[2] = new Vector2(0.375f, 0.125f);
                uvs[3] = new Vector2(0.25f, 0f);
                uvs[0] = new Vector2(0.375f, 0f);
                break;
            case 60:
                uvs[1] = new Vector2(0.375f, 0.125f);
                uvs[2] = new Vector2(0.5f, 0.125f);
                uvs[3] = new Vector2(0.375f, 0f);
                uvs[0] = new Vector2(0.5f, 0f);
                break;
            case 61:
                uvs[1] = new Vector2(0.5f, 0.125f);
                uvs[2] = new Vector2(0.625f, 0.125f);
                uvs[3] = new Vector2(0.5f, 0f);
                uvs[0] = new Vector2(0.625f, 0f);
                break;
            case 62:
                uvs[1] = new Vector2(0.625f, 0.125f);
                uvs[2] = new Vector2(0.75f, 0.125f);
                uvs[3] = new Vector2(0.625f, 0f);
                uvs[0] = new Vector2(0.75f, 0f);
                break;
            case 63:
                uvs[1] = new Vector2(0.75f, 0.125f);
                uvs[2] = new Vector2(0.875f, 0.125f);
                uvs[3] = new Vector2(0.75f, 0f);
                uvs[0] = new Vector2(0.875f, 0f);
                break;
            // Frame 64 is the bottom-right cell, reaching u 1 and v 0, and is the highest step any
            // sequence uses.
            case 64:
                uvs[1] = new Vector2(0.875f, 0.125f);
                uvs[2] = new Vector2(1f, 0.125f);
                uvs[3] = new Vector2(0.875f, 0f);
                uvs[0] = new Vector2(1f, 0f);
                break;
        }

        // Assigns the whole array each time. mesh.uv must be as long as the mesh's vertex list, so
        // this expects a four-vertex quad.
        mesh.uv = uvs;
    }
}

/*
 * Shows one cell of an 8 x 8 texture atlas on this object's mesh by rewriting the mesh's four
 * texture coordinates. DisplayFrame(int), Awake and the two overrides each store a frame number in
 * the shared AnimationStep and start SetupSingleFrameDisplay. That coroutine waits 0.1 s, calls
 * the parameterless DisplayFrame to look up that cell's corners and push them into the mesh, then
 * enables the renderer. LightRunOn decides whether DisplayFrame(int) uses the caller's frame; both
 * overrides clear it and EnableIndependantAction sets it again.
 */
using System.Collections;
using UnityEngine;

public class LightDisplayScriptPELLATOR : MonoBehaviour
{
    /// <summary>
    /// The mesh whose uv array is rewritten, fetched once in Awake. MeshFilter.mesh hands this
    /// object its own mesh instance, so the uv edits do not reach other objects sharing the mesh
    /// asset.
    /// </summary>
    private Mesh mesh;
    /// <summary>
    /// Used only in Awake, to reach the mesh.
    /// </summary>
    private MeshFilter ThisMeshFilter;
    /// <summary>
    /// When true, DisplayFrame(int) shows the requested frame; when false, it shows frame 27
    /// instead. It starts true, both overrides clear it, and only EnableIndependantAction sets it
    /// again.
    /// </summary>
    private bool LightRunOn = true;
    /// <summary>
    /// Corner texture coordinates of the current cell. Indices 0 to 3 hold bottom-right, top-left,
    /// top-right and bottom-left. The length of four must match the mesh's vertex count, because
    /// Unity does not accept a uv array of another length. Being public, its starting values come
    /// from the serialized field; they matter only if a frame number with no case is drawn, since
    /// that leaves them untouched.
    /// </summary>
    public Vector2[] uvs = new Vector2[4];
    /// <summary>
    /// The frame number, 1 to 64, that the next SetupSingleFrameDisplay will draw. It is read when
    /// the coroutine's delay ends, not when the coroutine starts. If several requests arrive within
    /// 0.1 s, every pending coroutine draws the last number stored: DisplayFrame(5) followed 0.05 s
    /// later by DisplayFrame(9) shows frame 9 twice.
    /// </summary>
    private int AnimationStep = 1;

    /// <summary>
    /// Requests a frame from outside; while LightRunOn is false the argument is ignored. Values
    /// outside 1 to 64 match no case in the lookup and leave the previous cell showing.
    /// </summary>
    public void DisplayFrame(int FrameToDisplay)
    {
        if (LightRunOn == true) // lights are considered active
        {
            // The frame is stored here and drawn 0.1 s later, so a newer request in between
            // replaces it.
            AnimationStep = FrameToDisplay;
            StartCoroutine(SetupSingleFrameDisplay());
        }
        else // lights are considered inactive
        {
            // Frame 27 is the same cell LightOffOverRide uses, so an inactive light keeps showing
            // it whatever frame is requested.
            AnimationStep = 27;
            StartCoroutine(SetupSingleFrameDisplay());
        }

    }

    // Use this for initialization
    private void Awake()
    {   // find the Mesh and it's texture coordinates
        ThisMeshFilter = GetComponent<MeshFilter>();
        mesh = ThisMeshFilter.mesh;
        // load the starting frame to change the default 'all' display
        AnimationStep = 28;
        // Frame 28 therefore appears 0.1 s after the object wakes. If another request arrives
        // before then, its number is drawn instead, because AnimationStep is read only when the
        // delay ends.
        StartCoroutine(SetupSingleFrameDisplay());
    }

    /// <summary>
    /// Draws whatever AnimationStep holds after a 0.1 s wait, then switches the renderer on. The
    /// renderer is enabled only after the new coordinates are in the mesh, so if it starts disabled
    /// the first image seen is a single cell. Every later call enables it again as well.
    /// </summary>
    public IEnumerator SetupSingleFrameDisplay()
    {
        yield return new WaitForSeconds(0.1f);
        DisplayFrame();
        GetComponent<Renderer>().enabled = true;
    }

    //	turn light off
    public void LightOffOverRide()
    {
        // With LightRunOn cleared, later DisplayFrame(int) calls also show frame 27 until
        // EnableIndependantAction runs.
        LightRunOn = false;
        AnimationStep = 27;
        StartCoroutine(SetupSingleFrameDisplay());
    }

    //	turn light on
    public void LightOnOverRide()
    {
        // This override also clears LightRunOn, so a later DisplayFrame(int) call shows frame 27,
        // not 28. Only EnableIndependantAction restores caller-chosen frames.
        LightRunOn = false;
        AnimationStep = 28;
        StartCoroutine(SetupSingleFrameDisplay());
    }

    /// <summary>
    /// Only gives control back to DisplayFrame(int) callers; it draws nothing, so the current cell
    /// stays until the next DisplayFrame(int).
    /// </summary>
    public void EnableIndependantAction()
    {
        LightRunOn = true;
    }

    /// <summary>
    /// Looks up AnimationStep in the 8 x 8 atlas, writes that cell's corners into uvs, then into
    /// the mesh. Frames run left to right, top row first. Frame n sits in column (n - 1) % 8 and
    /// row (n - 1) / 8; u runs from column × 0.125 for 0.125, and v from 1 - row × 0.125 down by
    /// 0.125. For frame 27 that is column 2, row 3: u 0.25 to 0.375 and v 0.625 to 0.5. A number
    /// with no case keeps uvs as they were and sends them again.
    /// </summary>
    public void DisplayFrame()
    {
        switch (AnimationStep)
        {
            // 8 x 8 grid, row 1
            case 1:
                // In every case index 1 gets the top-left corner, 2 the top-right, 3 the
                // bottom-left and 0 the bottom-right. The mesh's vertices must follow that order
                // for the cell to appear upright and unmirrored.
                uvs[1] = new Vector2(0.0f, 1f);
                uvs[2] = new Vector2(0.1250f, 1f);
                uvs[3] = new Vector2(0.0f, 0.8750f);
                uvs[0] = new Vector2(0.1250f, 0.8750f);
                break;
            // One column to the right adds 0.125 to both u values while v stays the same, so frame
            // 2 spans u 0.125 to 0.25.
            case 2:
                uvs[1] = new Vector2(0.1250f, 1f);
                uvs[2] = new Vector2(0.2500f, 1f);
                uvs[3] = new Vector2(0.1250f, 0.8750f);
                uvs[0] = new Vector2(0.2500f, 0.8750f);
                break;
            case 3:
                uvs[1] = new Vector2(0.2500f, 1f);
                uvs[2] = new Vector2(0.3750f, 1f);
                uvs[3] = new Vector2(0.2500f, 0.8750f);
                uvs[0] = new Vector2(0.3750f, 0.8750f);
                break;
            case 4:
                uvs[1] = new Vector2(0.3750f, 1f);
                uvs[2] = new Vector2(0.5000f, 1f);
                uvs[3] = new Vector2(0.3750f, 0.8750f);
                uvs[0] = new Vector2(0.5000f, 0.8750f);
                break;
            case 5:
                uvs[1] = new Vector2(0.5000f, 1f);
                uvs[2] = new Vector2(0.6250f, 1f);
                uvs[3] = new Vector2(0.5000f, 0.8750f);
                uvs[0] = new Vector2(0.6250f, 0.8750f);
                break;
            case 6:
                uvs[1] = new Vector2(0.6250f, 1f);
                uvs[2] = new Vector2(0.7500f, 1f);
                uvs[3] = new Vector2(0.6250f, 0.8750f);
                uvs[0] = new Vector2(0.7500f, 0.8750f);
                break;
            case 7:
                uvs[1] = new Vector2(0.7500f, 1f);
                uvs[2] = new Vector2(0.8750f, 1f);
                uvs[3] = new Vector2(0.7500f, 0.8750f);
                uvs[0] = new Vector2(0.8750f, 0.8750f);
                break;
            case 8:
                uvs[1] = new Vector2(0.8750f, 1f);
                // Cells in the eighth column end exactly at u = 1, the right edge of the atlas.
                uvs[2] = new Vector2(1f, 1f);
                uvs[3] = new Vector2(0.8750f, 0.8750f);
                uvs[0] = new Vector2(1.0f, 0.8750f);
                break;
            // row 2
            case 9:
                // Each row's top v equals the previous row's bottom v, so neighbouring cells share
                // edges with no gap; row 2 spans 0.875 down to 0.75.
                uvs[1] = new Vector2(0.0f, 0.8750f);
                uvs[2] = new Vector2(0.1250f, 0.8750f);
                uvs[3] = new Vector2(0.0f, 0.7500f);
                uvs[0] = new Vector2(0.1250f, 0.7500f);
                break;
            case 10:
                uvs[1] = new Vector2(0.1250f, 0.8750f);
                uvs[2] = new Vector2(0.2500f, 0.8750f);
                uvs[3] = new Vector2(0.1250f, 0.7500f);
                uvs[0] = new Vector2(0.2500f, 0.7500f);
                break;
            case 11:
                uvs[1] = new Vector2(0.2500f, 0.8750f);
                uvs[2] = new Vector2(0.3750f, 0.8750f);
                uvs[3] = new Vector2(0.2500f, 0.7500f);
                uvs[0] = new Vector2(0.3750f, 0.7500f);
                break;
            case 12:
                uvs[1] = new Vector2(0.3750f, 0.8750f);
                uvs[2] = new Vector2(0.5000f, 0.8750f);
                uvs[3] = new Vector2(0.3750f, 0.7500f);
                uvs[0] = new Vector2(0.5000f, 0.7500f);
                break;
            case 13:
                uvs[1] = new Vector2(0.5000f, 0.8750f);
                uvs[2] = new Vector2(0.6250f, 0.8750f);
                uvs[3] = new Vector2(0.5000f, 0.7500f);
                uvs[0] = new Vector2(0.6250f, 0.7500f);
                break;
            case 14:
                uvs[1] = new Vector2(0.6250f, 0.8750f);
                uvs[2] = new Vector2(0.7500f, 0.8750f);
                uvs[3] = new Vector2(0.6250f, 0.7500f);
                uvs[0] = new Vector2(0.7500f, 0.7500f);
                break;
            case 15:
                uvs[1] = new Vector2(0.7500f, 0.8750f);
                uvs[2] = new Vector2(0.8750f, 0.8750f);
                uvs[3] = new Vector2(0.7500f, 0.7500f);
                uvs[0] = new Vector2(0.8750f, 0.7500f);
                break;
            case 16:
                uvs[1] = new Vector2(0.8750f, 0.8750f);
                uvs[2] = new Vector2(1f, 0.8750f);
                uvs[3] = new Vector2(0.8750f, 0.7500f);
                uvs[0] = new Vector2(1.0f, 0.7500f);
                break;
            // row 3
            case 17:
                // Frame 17 gives (17 - 1) / 8 = row index 2 and column 0, the start of the band
                // from v 0.75 to 0.625.
                uvs[1] = new Vector2(0.0f, 0.7500f);
                uvs[2] = new Vector2(0.1250f, 0.7500f);
                uvs[3] = new Vector2(0.0f, 0.6250f);
                uvs[0] = new Vector2(0.1250f, 0.6250f);
                break;
            case 18:
                uvs[1] = new Vector2(0.1250f, 0.7500f);
                uvs[2] = new Vector2(0.2500f, 0.7500f);
                uvs[3] = new Vector2(0.1250f, 0.6250f);
                uvs[0] = new Vector2(0.2500f, 0.6250f);
                break;
            case 19:
                uvs[1] = new Vector2(0.2500f, 0.7500f);
                uvs[2] = new Vector2(0.3750f, 0.7500f);
                uvs[3] = new Vector2(0.2500f, 0.6250f);
                uvs[0] = new Vector2(0.3750f, 0.6250f);
                break;
            case 20:
                uvs[1] = new Vector2(0.3750f, 0.7500f);
                uvs[2] = new Vector2(0.5000f, 0.7500f);
                uvs[3] = new Vector2(0.3750f, 0.6250f);
                uvs[0] = new Vector2(0.5000f, 0.6250f);
                break;
            case 21:
                uvs[1] = new Vector2(0.5000f, 0.7500f);
                uvs[2] = new Vector2(0.6250f, 0.7500f);
                uvs[3] = new Vector2(0.5000f, 0.6250f);
                uvs[0] = new Vector2(0.6250f, 0.6250f);
                break;
            case 22:
                uvs[1] = new Vector2(0.6250f, 0.7500f);
                uvs[2] = new Vector2(0.7500f, 0.7500f);
                uvs[3] = new Vector2(0.6250f, 0.6250f);
                uvs[0] = new Vector2(0.7500f, 0.6250f);
                break;
            case 23:
                uvs[1] = new Vector2(0.7500f, 0.7500f);
                uvs[2] = new Vector2(0.8750f, 0.7500f);
                uvs[3] = new Vector2(0.7500f, 0.6250f);
                uvs[0] = new Vector2(0.8750f, 0.6250f);
                break;
            case 24:
                uvs[1] = new Vector2(0.8750f, 0.7500f);
                uvs[2] = new Vector2(1f, 0.7500f);
                uvs[3] = new Vector2(0.8750f, 0.6250f);
                uvs[0] = new Vector2(1.0f, 0.6250f);
                break;
            // row 4
            case 25:
                uvs[1] = new Vector2(0.0f, 0.6250f);
                uvs[2] = new Vector2(0.1250f, 0.6250f);
                uvs[3] = new Vector2(0.0f, 0.5f);
                uvs[0] = new Vector2(0.1250f, 0.5f);
                break;
            case 26:
                uvs[1] = new Vector2(0.1250f, 0.6250f);
                uvs[2] = new Vector2(0.2500f, 0.6250f);
                uvs[3] = new Vector2(0.1250f, 0.5f);
                uvs[0] = new Vector2(0.2500f, 0.5f);
                break;
            case 27:
                // Cell 27, u 0.25 to 0.375 in row 4, is the frame drawn by LightOffOverRide and by
                // DisplayFrame(int) while LightRunOn is false.
                uvs[1] = new Vector2(0.2500f, 0.6250f);
                uvs[2] = new Vector2(0.3750f, 0.6250f);
                uvs[3] = new Vector2(0.2500f, 0.5f);
                uvs[0] = new Vector2(0.3750f, 0.5f);
                break;
            case 28:
                // Cell 28, one column right of 27, is drawn at Awake and by LightOnOverRide.
                uvs[1] = new Vector2(0.3750f, 0.6250f);
                uvs[2] = new Vector2(0.5000f, 0.6250f);
                uvs[3] = new Vector2(0.3750f, 0.5f);
                uvs[0] = new Vector2(0.5000f, 0.5f);
                break;
            case 29:
                uvs[1] = new Vector2(0.5000f, 0.6250f);
                uvs[2] = new Vector2(0.6250f, 0.6250f);
                uvs[3] = new Vector2(0.5000f, 0.5f);
                uvs[0] = new Vector2(0.6250f, 0.5f);
                break;
            case 30:
                uvs[1] = new Vector2(0.6250f, 0.6250f);
                uvs[2] = new Vector2(0.7500f, 0.6250f);
                uvs[3] = new Vector2(0.6250f, 0.5f);
                uvs[0] = new Vector2(0.7500f, 0.5f);
                break;
            case 31:
                uvs[1] = new Vector2(0.7500f, 0.6250f);
                uvs[2] = new Vector2(0.8750f, 0.6250f);
                uvs[3] = new Vector2(0.7500f, 0.5f);
                uvs[0] = new Vector2(0.8750f, 0.5f);
                break;
            case 32:
                uvs[1] = new Vector2(0.8750f, 0.6250f);
                uvs[2] = new Vector2(1f, 0.6250f);
                uvs[3] = new Vector2(0.8750f, 0.5f);
                uvs[0] = new Vector2(1.0f, 0.5f);
                break;
            // row 5
            case 33:
                // Frame 33 opens the lower half of the atlas, with its top edge at v = 0.5.
                uvs[1] = new Vector2(0.0f, 0.5f);
                uvs[2] = new Vector2(0.1250f, 0.5f);
                uvs[3] = new Vector2(0.0f, 0.3750f);
                uvs[0] = new Vector2(0.1250f, 0.3750f);
                break;
            case 34:
                uvs[1] = new Vector2(0.1250f, 0.5f);
                uvs[2] = new Vector2(0.2500f, 0.5f);
                uvs[3] = new Vector2(0.1250f, 0.3750f);
                uvs[0] = new Vector2(0.2500f, 0.3750f);
                break;
            case 35:
                uvs[1] = new Vector2(0.2500f, 0.5f);
                uvs[2] = new Vector2(0.3750f, 0.5f);
                uvs[3] = new Vector2(0.2500f, 0.3750f);
                uvs[0] = new Vector2(0.3750f, 0.3750f);
                break;
            case 36:
                uvs[1] = new Vector2(0.3750f, 0.5f);
                uvs[2] = new Vector2(0.5000f, 0.5f);
                uvs[3] = new Vector2(0.3750f, 0.3750f);
                uvs[0] = new Vector2(0.5000f, 0.3750f);
                break;
            case 37:
                uvs[1] = new Vector2(0.5000f, 0.5f);
                uvs[2] = new Vector2(0.6250f, 0.5f);
                uvs[3] = new Vector2(0.5000f, 0.3750f);
                uvs[0] = new Vector2(0.6250f, 0.3750f);
                break;
            case 38:
                uvs[1] = new Vector2(0.6250f, 0.5f);
                uvs[2] = new Vector2(0.7500f, 0.5f);
                uvs[3] = new Vector2(0.6250f, 0.3750f);
                uvs[0] = new Vector2(0.7500f, 0.3750f);
                break;
            case 39:
                uvs[1] = new Vector2(0.7500f, 0.5f);
                uvs[2] = new Vector2(0.8750f, 0.5f);
                uvs[3] = new Vector2(0.7500f, 0.3750f);
                uvs[0] = new Vector2(0.8750f, 0.3750f);
                break;
            case 40:
                uvs[1] = new Vector2(0.8750f, 0.5f);
                uvs[2] = new Vector2(1f, 0.5f);
                uvs[3] = new Vector2(0.8750f, 0.3750f);
                uvs[0] = new Vector2(1.0f, 0.3750f);
                break;
            // row 6
            case 41:
                uvs[1] = new Vector2(0.0f, 0.3750f);
                uvs[2] = new Vector2(0.1250f, 0.3750f);
                uvs[3] = new Vector2(0.0f, 0.2500f);
                uvs[0] = new Vector2(0.1250f, 0.2500f);
                break;
            case 42:
                uvs[1] = new Vector2(0.1250f, 0.3750f);
                uvs[2] = new Vector2(0.2500f, 0.3750f);
                uvs[3] = new Vector2(0.1250f, 0.2500f);
                uvs[0] = new Vector2(0.2500f, 0.2500f);
                break;
            case 43:
                uvs[1] = new Vector2(0.2500f, 0.3750f);
                uvs[2] = new Vector2(0.3750f, 0.3750f);
                uvs[3] = new Vector2(0.2500f, 0.2500f);
                uvs[0] = new Vector2(0.3750f, 0.2500f);
                break;
            case 44:
                uvs[1] = new Vector2(0.3750f, 0.3750f);
                uvs[2] = new Vector2(0.5000f, 0.3750f);
                uvs[3] = new Vector2(0.3750f, 0.2500f);
                uvs[0] = new Vector2(0.5000f, 0.2500f);
                break;
            case 45:
                uvs[1] = new Vector2(0.5000f, 0.3750f);
                uvs[2] = new Vector2(0.6250f, 0.3750f);
                uvs[3] = new Vector2(0.5000f, 0.2500f);
                uvs[0] = new Vector2(0.6250f, 0.2500f);
                break;
            case 46:
                uvs[1] = new Vector2(0.6250f, 0.3750f);
                uvs[2] = new Vector2(0.7500f, 0.3750f);
                uvs[3] = new Vector2(0.6250f, 0.2500f);
                uvs[0] = new Vector2(0.7500f, 0.2500f);
                break;
            case 47:
                uvs[1] = new Vector2(0.7500f, 0.3750f);
                uvs[2] = new Vector2(0.8750f, 0.3750f);
                uvs[3] = new Vector2(0.7500f, 0.2500f);
                uvs[0] = new Vector2(0.8750f, 0.2500f);
                break;
            case 48:
                uvs[1] = new Vector2(0.8750f, 0.3750f);
                uvs[2] = new Vector2(1f, 0.3750f);
                uvs[3] = new Vector2(0.8750f, 0.2500f);
                uvs[0] = new Vector2(1.0f, 0.2500f);
                break;
            // row 7
            case 49:
                uvs[1] = new Vector2(0.0f, 0.2500f);
                uvs[2] = new Vector2(0.1250f, 0.2500f);
                uvs[3] = new Vector2(0.0f, 0.1250f);
                uvs[0] = new Vector2(0.1250f, 0.1250f);
                break;
            case 50:
                uvs[1] = new Vector2(0.1250f, 0.2500f);
                uvs[2] = new Vector2(0.2500f, 0.2500f);
                uvs[3] = new Vector2(0.1250f, 0.1250f);
                uvs[0] = new Vector2(0.2500f, 0.1250f);
                break;
            case 51:
                uvs[1] = new Vector2(0.2500f, 0.2500f);
                uvs[2] = new Vector2(0.3750f, 0.2500f);
                uvs[3] = new Vector2(0.2500f, 0.1250f);
                uvs[0] = new Vector2(0.3750f, 0.1250f);
                break;
            case 52:
                uvs[1] = new Vector2(0.3750f, 0.2500f);
                uvs[2] = new Vector2(0.5000f, 0.2500f);
                uvs[3] = new Vector2(0.3750f, 0.1250f);
                uvs[0] = new Vector2(0.5000f, 0.1250f);
                break;
            case 53:
                uvs[1] = new Vector2(0.5000f, 0.2500f);
                uvs[2] = new Vector2(0.6250f, 0.2500f);
                uvs[3] = new Vector2(0.5000f, 0.1250f);
                uvs[0] = new Vector2(0.6250f, 0.1250f);
                break;
            case 54:
                uvs[1] = new Vector2(0.6250f, 0.2500f);
                uvs[2] = new Vector2(0.7500f, 0.2500f);
                uvs[3] = new Vector2(0.6250f, 0.1250f);
                uvs[0] = new Vector2(0.7500f, 0.1250f);
                break;
            case 55:
                uvs[1] = new Vector2(0.7500f, 0.2500f);
                uvs[2] = new Vector2(0.8750f, 0.2500f);
                uvs[3] = new Vector2(0.7500f, 0.1250f);
                uvs[0] = new Vector2(0.8750f, 0.1250f);
                break;
            case 56:
                uvs[1] = new Vector2(0.8750f, 0.2500f);
                uvs[2] = new Vector2(1f, 0.2500f);
                uvs[3] = new Vector2(0.8750f, 0.1250f);
                uvs[0] = new Vector2(1.0f, 0.1250f);
                break;
            // row 8
            case 57:
                // Row 8 reaches v = 0, the bottom edge of the atlas, completing the grid from v =
                // 1 down to v = 0 in eight steps of 0.125.
                uvs[1] = new Vector2(0.0f, 0.1250f);
                uvs[2] = new Vector2(0.1250f, 0.1250f);
                uvs[3] = new Vector2(0.0f, 0.0f);
                uvs[0] = new Vector2(0.1250f, 0.0f);
                break;
            case 58:
                uvs[1] = new Vector2(0.1250f, 0.1250f);
                uvs[2] = new Vector2(0.2500f, 0.1250f);
                uvs[3] = new Vector2(0.1250f, 0.0f);
                uvs[0] = new Vector2(0.2500f, 0.0f);
                break;
            case 59:
                uvs[1] = new Vector2(0.2500f, 0.1250f);
                uvs[2] = new Vector2(0.3750f, 0.1250f);
                uvs[3] = new Vector2(0.2500f, 0.0f);
                uvs[0] = new Vector2(0.3750f, 0.0f);
                break;
            case 60:
                uvs[1] = new Vector2(0.3750f, 0.1250f);
                uvs[2] = new Vector2(0.5000f, 0.1250f);
                uvs[3] = new Vector2(0.3750f, 0.0f);
                uvs[0] = new Vector2(0.5000f, 0.0f);
                break;
            case 61:
                uvs[1] = new Vector2(0.5000f, 0.1250f);
                uvs[2] = new Vector2(0.6250f, 0.1250f);
                uvs[3] = new Vector2(0.5000f, 0.0f);
                uvs[0] = new Vector2(0.6250f, 0.0f);
                break;
            case 62:
                uvs[1] = new Vector2(0.6250f, 0.1250f);
                uvs[2] = new Vector2(0.7500f, 0.1250f);
                uvs[3] = new Vector2(0.6250f, 0.0f);
                uvs[0] = new Vector2(0.7500f, 0.0f);
                break;
            case 63:
                uvs[1] = new Vector2(0.7500f, 0.1250f);
                uvs[2] = new Vector2(0.8750f, 0.1250f);
                uvs[3] = new Vector2(0.7500f, 0.0f);
                uvs[0] = new Vector2(0.8750f, 0.0f);
                break;
            case 64:
                // Frame 64 is the last cell, at the bottom-right corner of the atlas. Any larger
                // number, zero or a negative value matches no case and leaves uvs unchanged.
                uvs[1] = new Vector2(0.8750f, 0.1250f);
                uvs[2] = new Vector2(1f, 0.1250f);
                uvs[3] = new Vector2(0.8750f, 0.0f);
                uvs[0] = new Vector2(1.0f, 0.0f);
                break;
        }
        // push new texture coordinates into the mesh
        mesh.uv = uvs;
    }
}

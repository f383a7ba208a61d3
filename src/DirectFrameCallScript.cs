using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows one tile of a texture split into an 8 by 8 grid of equal cells, and can briefly swap to a
/// second tile. Tiles are numbered 1 to 64, left to right along each row, starting from the top row
/// of the texture.
/// </summary>
public class DirectFrameCallScript : MonoBehaviour {
    /// <summary>
    /// Reused for every frame and copied onto the mesh in one assignment. The switch writes all
    /// four entries for each tile, so the array must keep exactly four elements to match the mesh's
    /// vertex count, or assigning it to mesh.uv fails.
    /// </summary>
    public Vector2[] uvs = new Vector2[4] ;
    /// <summary>
    /// Tile shown by default and restored after a flash. Tile 32 is the last cell of the fourth row
    /// down, with u running 0.875 to 1 and v running 0.5 to 0.625.
    /// </summary>
    public int FrameA = 32;
    public Mesh mesh;
    /// <summary>
    /// Tile shown during FlashLight. Tile 16 is the last cell of the second row down, with v
    /// running 0.75 to 0.875.
    /// </summary>
    public int FrameB = 16;
    private MeshFilter ThisMeshFilter;
    /// <summary>
    /// Reading MeshFilter.mesh gives this object its own mesh instance, so changing its UVs affects
    /// no other object that shares the source mesh.
    /// </summary>
    void Awake () {
        ThisMeshFilter = GetComponent<MeshFilter> ();
        mesh = ThisMeshFilter.mesh;
        // The renderer stays hidden until ObjectInitialize has set the first tile, so the whole
        // untiled texture is never drawn.
        GetComponent<Renderer> ().enabled = false;
        StartCoroutine (ObjectInitialize ());
    }
    /// <summary>
    /// Waits a tenth of a second before drawing FrameA and only then shows the renderer. Values set
    /// on FrameA from outside within that window are the ones displayed.
    /// </summary>
    public IEnumerator ObjectInitialize () {
        // Scaled time, so while Time.timeScale is 0 this wait does not finish and the object stays
        // hidden.
        yield return new WaitForSeconds (0.1f);
        DisplayFrame (FrameA);
        GetComponent<Renderer> ().enabled = true;
    }
    public void DisplayOff () {
        GetComponent<Renderer> ().enabled = false;
    }
    public void DisplayOn () {
        GetComponent<Renderer> ().enabled = true;
    }
    /// <summary>
    /// Run with StartCoroutine. Shows FrameB for FlashTime seconds of scaled time, then FrameA. If
    /// two flashes overlap, the first one to finish restores FrameA while the other is still
    /// waiting.
    /// </summary>
    public IEnumerator FlashLight (float FlashTime) {
        DisplayFrame (FrameB);
        yield return new WaitForSeconds (FlashTime);
        DisplayFrame (FrameA);
    }
    //set the tile to the specified tile number
    public void DisplayFrame (int Incoming) {
        // The order of the entries is fixed by the mesh's vertex order: index 1 is top-left, 2 is
        // top-right, 3 is bottom-left and 0 is bottom-right. Every case must keep this mapping, or
        // the tile shows up mirrored or rotated.
        switch (Incoming) {
        case 1:
            uvs [1] = new Vector2 (0.0f, 1f); //Start Point of Clip
            uvs [2] = new Vector2 (0.125f, 1f); // End of Clip
            uvs [3] = new Vector2 (0.0f, 0.875f); // Start Point of Drop
            uvs [0] = new Vector2 (0.125f, 0.875f); // End Point of Drop
            break;
        case 2:
            uvs [1] = new Vector2 (0.125f, 1f); //Start Point of Clip
            uvs [2] = new Vector2 (0.25f, 1f); // End of Clip
            uvs [3] = new Vector2 (0.125f, 0.875f); // Start Point of Drop
            uvs [0] = new Vector2 (0.25f, 0.875f); // End Point of Drop
            break;
        case 3:
            uvs [1] = new Vector2 (0.250f, 1f); //Start Point of Clip
            uvs [2] = new Vector2 (0.375f, 1f); // End of Clip
            uvs [3] = new Vector2 (0.250f, 0.875f); // Start Point of Drop
            uvs [0] = new Vector2 (0.3750f, 0.875f); // End Point of Drop
            break;
        case 4:
            uvs [1] = new Vector2 (0.3750f, 1f); //Start Point of Clip
            uvs [2] = new Vector2 (0.5f, 1f); // End of Clip
            uvs [3] = new Vector2 (0.3750f, 0.875f); // Start Point of Drop
            uvs [0] = new Vector2 (0.5f, 0.875f); // End Point of Drop
            break;
        case 5:
            uvs [1] = new Vector2 (0.5f, 1f); //Start Point of Clip
            uvs [2] = new Vector2 (0.625f, 1f); // End of Clip
            uvs [3] = new Vector2 (0.5f, 0.875f); // Start Point of Drop
            uvs [0] = new Vector2 (0.625f, 0.875f); // End Point of Drop
            break;
        case 6:
            uvs [1] = new Vector2 (0.625f, 1f); //Start Point of Clip
            uvs [2] = new Vector2 (0.75f, 1f); // End of Clip
            uvs [3] = new Vector2 (0.625f, 0.875f); // Start Point of Drop
            uvs [0] = new Vector2 (0.75f, 0.875f); // End Point of Drop
            break;
        case 7:
            uvs [1] = new Vector2 (0.75f, 1f); //Start Point of Clip
            uvs [2] = new Vector2 (0.875f, 1f); // End of Clip
            uvs [3] = new Vector2 (0.75f, 0.875f); // Start Point of Drop
            uvs [0] = new Vector2 (0.875f, 0.875f); // End Point of Drop
            break;
        case 8:
            uvs [1] = new Vector2 (0.875f, 1f); //Start Point of Clip
            uvs [2] = new Vector2 (1f, 1f); // End of Clip
            uvs [3] = new Vector2 (0.875f, 0.875f); // Start Point of Drop
            uvs [0] = new Vector2 (1f, 0.875f); // End Point of Drop
            break;
        case 9:
            uvs [1] = new Vector2 (0.0f, 0.875f); //Start Point of Clip
            uvs [2] = new Vector2 (0.125f, 0.875f); // End of Clip
            uvs [3] = new Vector2 (0.0f, 0.75f); // Start Point of Drop
            uvs [0] = new Vector2 (0.125f, 0.75f); // End Point of Drop
            break;
        case 10:
            uvs [1] = new Vector2 (0.125f, 0.875f); //Start Point of Clip
            uvs [2] = new Vector2 (0.25f, 0.875f); // End of Clip
            uvs [3] = new Vector2 (0.125f, 0.75f); // Start Point of Drop
            uvs [0] = new Vector2 (0.25f, 0.75f); // End Point of Drop
            break;
        case 11:
            uvs [1] = new Vector2 (0.250f, 0.875f); //Start Point of Clip
            uvs [2] = new Vector2 (0.375f, 0.875f); // End of Clip
            uvs [3] = new Vector2 (0.250f, 0.75f); // Start Point of Drop
            uvs [0] = new Vector2 (0.3750f, 0.75f); // End Point of Drop
            break;
        case 12:
            uvs [1] = new Vector2 (0.3750f, 0.875f); //Start Point of Clip
            uvs [2] = new Vector2 (0.5f, 0.875f); // End of Clip
            uvs [3] = new Vector2 (0.3750f, 0.75f); // Start Point of Drop
            uvs [0] = new Vector2 (0.5f, 0.75f); // End Point of Drop
            break;
        case 13:
            uvs [1] = new Vector2 (0.5f, 0.875f); //Start Point of Clip
            uvs [2] = new Vector2 (0.625f, 0.875f); // End of Clip
            uvs [3] = new Vector2 (0.5f, 0.75f); // Start Point of Drop
            uvs [0] = new Vector2 (0.625f, 0.75f); // End Point of Drop
            break;
        case 14:
            uvs [1] = new Vector2 (0.625f, 0.875f); //Start Point of Clip
            uvs [2] = new Vector2 (0.75f, 0.875f); // End of Clip
            uvs [3] = new Vector2 (0.625f, 0.75f); // Start Point of Drop
            uvs [0] = new Vector2 (0.75f, 0.75f); // End Point of Drop
            break;
        case 15:
            uvs [1] = new Vector2 (0.75f, 0.875f); //Start Point of Clip
            uvs [2] = new Vector2 (0.875f, 0.875f); // End of Clip
            uvs [3] = new Vector2 (0.75f, 0.75f); // Start Point of Drop
            uvs [0] = new Vector2 (0.875f, 0.75f); // End Point of Drop
            break;
        case 16:
            uvs [1] = new Vector2 (0.875f, 0.875f); //Start Point of Clip
            uvs [2] = new Vector2 (1f, 0.875f); // End of Clip
            uvs [3] = new Vector2 (0.875f, 0.75f); // Start Point of Drop
            uvs [0] = new Vector2 (1f, 0.75f); // End Point of Drop
            break;
        case 17:
            uvs [1] = new Vector2 (0.0f, 0.75f); //Start Point of Clip
            uvs [2] = new Vector2 (0.125f, 0.75f); // End of Clip
            uvs [3] = new Vector2 (0.0f, 0.625f); // Start Point of Drop
            uvs [0] = new Vector2 (0.125f, 0.625f); // End Point of Drop
            break;
        case 18:
            uvs [1] = new Vector2 (0.125f, 0.75f); //Start Point of Clip
            uvs [2] = new Vector2 (0.25f, 0.75f); // End of Clip
            uvs [3] = new Vector2 (0.125f, 0.625f); // Start Point of Drop
            uvs [0] = new Vector2 (0.25f, 0.625f); // End Point of Drop
            break;
        case 19:
            uvs [1] = new Vector2 (0.250f, 0.75f); //Start Point of Clip
            uvs [2] = new Vector2 (0.375f, 0.75f); // End of Clip
            uvs [3] = new Vector2 (0.250f, 0.625f); // Start Point of Drop
            uvs [0] = new Vector2 (0.3750f, 0.625f); // End Point of Drop
            break;
        case 20:
            uvs [1] = new Vector2 (0.3750f, 0.75f); //Start Point of Clip
            uvs [2] = new Vector2 (0.5f, 0.75f); // End of Clip
            uvs [3] = new Vector2 (0.3750f, 0.625f); // Start Point of Drop
            uvs [0] = new Vector2 (0.5f, 0.625f); // End Point of Drop
            break;
        case 21:
            uvs [1] = new Vector2 (0.5f, 0.75f); //Start Point of Clip
            uvs [2] = new Vector2 (0.625f, 0.75f); // End of Clip
            uvs [3] = new Vector2 (0.5f, 0.625f); // Start Point of Drop
            uvs [0] = new Vector2 (0.625f, 0.625f); // End Point of Drop
            break;
        case 22:
            uvs [1] = new Vector2 (0.625f, 0.75f); //Start Point of Clip
            uvs [2] = new Vector2 (0.75f, 0.75f); // End of Clip
            uvs [3] = new Vector2 (0.625f, 0.625f); // Start Point of Drop
            uvs [0] = new Vector2 (0.75f, 0.625f); // End Point of Drop
            break;
        case 23:
            uvs [1] = new Vector2 (0.75f, 0.75f); //Start Point of Clip
            uvs [2] = new Vector2 (0.875f, 0.75f); // End of Clip
            uvs [3] = new Vector2 (0.75f, 0.625f); // Start Point of Drop
            uvs [0] = new Vector2 (0.875f, 0.625f); // End Point of Drop
            break;
        case 24:
            uvs [1] = new Vector2 (0.875f, 0.75f); //Start Point of Clip
            uvs [2] = new Vector2 (1f, 0.75f); // End of Clip
            uvs [3] = new Vector2 (0.875f, 0.625f); // Start Point of Drop
            uvs [0] = new Vector2 (1f, 0.625f); // End Point of Drop
            break;
        case 25:
            uvs [1] = new Vector2 (0.0f, 0.625f); //Start Point of Clip
            uvs [2] = new Vector2 (0.125f, 0.625f); // End of Clip
            uvs [3] = new Vector2 (0.0f, 0.5f); // Start Point of Drop
            uvs [0] = new Vector2 (0.125f, 0.5f); // End Point of Drop
            break;
        case 26:
            uvs [1] = new Vector2 (0.125f, 0.625f); //Start Point of Clip
            uvs [2] = new Vector2 (0.25f, 0.625f); // End of Clip
            uvs [3] = new Vector2 (0.125f, 0.5f); // Start Point of Drop
            uvs [0] = new Vector2 (0.25f, 0.5f); // End Point of Drop
            break;
        case 27:
            uvs [1] = new Vector2 (0.250f, 0.625f); //Start Point of Clip
            uvs [2] = new Vector2 (0.375f, 0.625f); // End of Clip
            uvs [3] = new Vector2 (0.250f, 0.5f); // Start Point of Drop
            uvs [0] = new Vector2 (0.3750f, 0.5f); // End Point of Drop
            break;
        case 28:
            uvs [1] = new Vector2 (0.3750f, 0.625f); //Start Point of Clip
            uvs [2] = new Vector2 (0.5f, 0.625f); // End of Clip
            uvs [3] = new Vector2 (0.3750f, 0.5f); // Start Point of Drop
            uvs [0] = new Vector2 (0.5f, 0.5f); // End Point of Drop
            break;
        case 29:
            uvs [1] = new Vector2 (0.5f, 0.625f); //Start Point of Clip
            uvs [2] = new Vector2 (0.625f, 0.625f); // End of Clip
            uvs [3] = new Vector2 (0.5f, 0.5f); // Start Point of Drop
            uvs [0] = new Vector2 (0.625f, 0.5f); // End Point of Drop
            break;
        case 30:
            uvs [1] = new Vector2 (0.625f, 0.625f); //Start Point of Clip
            uvs [2] = new Vector2 (0.75f, 0.625f); // End of Clip
            uvs [3] = new Vector2 (0.625f, 0.5f); // Start Point of Drop
            uvs [0] = new Vector2 (0.75f, 0.5f); // End Point of Drop
            break;
        case 31:
            uvs [1] = new Vector2 (0.75f, 0.625f); //Start Point of Clip
            uvs [2] = new Vector2 (0.875f, 0.625f); // End of Clip
            uvs [3] = new Vector2 (0.75f, 0.5f); // Start Point of Drop
            uvs [0] = new Vector2 (0.875f, 0.5f); // End Point of Drop
            break;
        case 32:
            uvs [1] = new Vector2 (0.875f, 0.625f); //Start Point of Clip
            uvs [2] = new Vector2 (1f, 0.625f); // End of Clip
            uvs [3] = new Vector2 (0.875f, 0.5f); // Start Point of Drop
            uvs [0] = new Vector2 (1f, 0.5f); // End Point of Drop
            break;
        case 33:
            uvs [1] = new Vector2 (0.0f, 0.5f); //Start Point of Clip
            uvs [2] = new Vector2 (0.125f, 0.5f); // End of Clip
            uvs [3] = new Vector2 (0.0f, 0.375f); // Start Point of Drop
            uvs [0] = new Vector2 (0.125f, 0.375f); // End Point of Drop
            break;
        case 34:
            uvs [1] = new Vector2 (0.125f, 0.5f); //Start Point of Clip
            uvs [2] = new Vector2 (0.25f, 0.5f); // End of Clip
            uvs [3] = new Vector2 (0.125f, 0.375f); // Start Point of Drop
            uvs [0] = new Vector2 (0.25f, 0.375f); // End Point of Drop
            break;
        case 35:
            uvs [1] = new Vector2 (0.250f, 0.5f); //Start Point of Clip
            uvs [2] = new Vector2 (0.375f, 0.5f); // End of Clip
            uvs [3] = new Vector2 (0.250f, 0.375f); // Start Point of Drop
            uvs [0] = new Vector2 (0.3750f, 0.375f); // End Point of Drop
            break;
        case 36:
            uvs [1] = new Vector2 (0.3750f, 0.5f); //Start Point of Clip
            uvs [2] = new Vector2 (0.5f, 0.5f); // End of Clip
            uvs [3] = new Vector2 (0.3750f, 0.375f); // Start Point of Drop
            uvs [0] = new Vector2 (0.5f, 0.375f); // End Point of Drop
            break;
        case 37:
            uvs [1] = new Vector2 (0.5f, 0.5f); //Start Point of Clip
            uvs [2] = new Vector2 (0.625f, 0.5f); // End of Clip
            uvs [3] = new Vector2 (0.5f, 0.375f); // Start Point of Drop
            uvs [0] = new Vector2 (0.625f, 0.375f); // End Point of Drop
            break;
        case 38:
            uvs [1] = new Vector2 (0.625f, 0.5f); //Start Point of Clip
            uvs [2] = new Vector2 (0.75f, 0.5f); // End of Clip
            uvs [3] = new Vector2 (0.625f, 0.375f); // Start Point of Drop
            uvs [0] = new Vector2 (0.75f, 0.375f); // End Point of Drop
            break;
        case 39:
            uvs [1] = new Vector2 (0.75f, 0.5f); //Start Point of Clip
            uvs [2] = new Vector2 (0.875f, 0.5f); // End of Clip
            uvs [3] = new Vector2 (0.75f, 0.375f); // Start Point of Drop
            uvs [0] = new Vector2 (0.875f, 0.375f); // End Point of Drop
            break;
        case 40:
            uvs [1] = new Vector2 (0.875f, 0.5f); //Start Point of Clip
            uvs [2] = new Vector2 (1f, 0.5f); // End of Clip
            uvs [3] = new Vector2 (0.875f, 0.375f); // Start Point of Drop
            uvs [0] = new Vector2 (1f, 0.375f); // End Point of Drop
            break;
        case 41:
            uvs [1] = new Vector2 (0.0f, 0.375f); //Start Point of Clip
            uvs [2] = new Vector2 (0.125f, 0.375f); // End of Clip
            uvs [3] = new Vector2 (0.0f, 0.25f); // Start Point of Drop
            uvs [0] = new Vector2 (0.125f, 0.25f); // End Point of Drop
            break;
        case 42:
            uvs [1] = new Vector2 (0.125f, 0.375f); //Start Point of Clip
            uvs [2] = new Vector2 (0.25f, 0.375f); // End of Clip
            uvs [3] = new Vector2 (0.125f, 0.25f); // Start Point of Drop
            uvs [0] = new Vector2 (0.25f, 0.25f); // End Point of Drop
            break;
        case 43:
            uvs [1] = new Vector2 (0.250f, 0.375f); //Start Point of Clip
            uvs [2] = new Vector2 (0.375f, 0.375f); // End of Clip
            uvs [3] = new Vector2 (0.250f, 0.25f); // Start Point of Drop
            uvs [0] = new Vector2 (0.3750f, 0.25f); // End Point of Drop
            break;
        case 44:
            uvs [1] = new Vector2 (0.3750f, 0.375f); //Start Point of Clip
            uvs [2] = new Vector2 (0.5f, 0.375f); // End of Clip
            uvs [3] = new Vector2 (0.3750f, 0.25f); // Start Point of Drop
            uvs [0] = new Vector2 (0.5f, 0.25f); // End Point of Drop
            break;
        case 45:
            uvs [1] = new Vector2 (0.5f, 0.375f); //Start Point of Clip
            uvs [2] = new Vector2 (0.625f, 0.375f); // End of Clip
            uvs [3] = new Vector2 (0.5f, 0.25f); // Start Point of Drop
            uvs [0] = new Vector2 (0.625f, 0.25f); // End Point of Drop
            break;
        case 46:
            uvs [1] = new Vector2 (0.625f, 0.375f); //Start Point of Clip
            uvs [2] = new Vector2 (0.75f, 0.375f); // End of Clip
            uvs [3] = new Vector2 (0.625f, 0.25f); // Start Point of Drop
            uvs [0] = new Vector2 (0.75f, 0.25f); // End Point of Drop
            break;
        case 47:
            uvs [1] = new Vector2 (0.75f, 0.375f); //Start Point of Clip
            uvs [2] = new Vector2 (0.875f, 0.375f); // End of Clip
            uvs [3] = new Vector2 (0.75f, 0.25f); // Start Point of Drop
            uvs [0] = new Vector2 (0.875f, 0.25f); // End Point of Drop
            break;
        case 48:
            uvs [1] = new Vector2 (0.875f, 0.375f); //Start Point of Clip
            uvs [2] = new Vector2 (1f, 0.375f); // End of Clip
            uvs [3] = new Vector2 (0.875f, 0.25f); // Start Point of Drop
            uvs [0] = new Vector2 (1f, 0.25f); // End Point of Drop
            break;
        case 49:
            uvs [1] = new Vector2 (0.0f, 0.25f); //Start Point of Clip
            uvs [2] = new Vector2 (0.125f, 0.25f); // End of Clip
            uvs [3] = new Vector2 (0.0f, 0.125f); // Start Point of Drop
            uvs [0] = new Vector2 (0.125f, 0.125f); // End Point of Drop
            break;
        case 50:
            uvs [1] = new Vector2 (0.125f, 0.25f); //Start Point of Clip
            uvs [2] = new Vector2 (0.25f, 0.25f); // End of Clip
            uvs [3] = new Vector2 (0.125f, 0.125f); // Start Point of Drop
            uvs [0] = new Vector2 (0.250f, 0.125f); // End Point of Drop
            break;
        case 51:
            uvs [1] = new Vector2 (0.250f, 0.25f); //Start Point of Clip
            uvs [2] = new Vector2 (0.375f, 0.25f); // End of Clip
            uvs [3] = new Vector2 (0.250f, 0.125f); // Start Point of Drop
            uvs [0] = new Vector2 (0.3750f, 0.125f); // End Point of Drop
            break;
        case 52:
            uvs [1] = new Vector2 (0.3750f, 0.25f); //Start Point of Clip
            uvs [2] = new Vector2 (0.5f, 0.25f); // End of Clip
            uvs [3] = new Vector2 (0.3750f, 0.125f); // Start Point of Drop
            uvs [0] = new Vector2 (0.5f, 0.125f); // End Point of Drop
            break;
        case 53:
            uvs [1] = new Vector2 (0.5f, 0.25f); //Start Point of Clip
            uvs [2] = new Vector2 (0.625f, 0.25f); // End of Clip
            uvs [3] = new Vector2 (0.5f, 0.125f); // Start Point of Drop
            uvs [0] = new Vector2 (0.625f, 0.125f); // End Point of Drop
            break;
        case 54:
            uvs [1] = new Vector2 (0.625f, 0.25f); //Start Point of Clip
            uvs [2] = new Vector2 (0.75f, 0.25f); // End of Clip
            uvs [3] = new Vector2 (0.625f, 0.125f); // Start Point of Drop
            uvs [0] = new Vector2 (0.75f, 0.125f); // End Point of Drop
            break;
        case 55:
            uvs [1] = new Vector2 (0.75f, 0.25f); //Start Point of Clip
            uvs [2] = new Vector2 (0.875f, 0.25f); // End of Clip
            uvs [3] = new Vector2 (0.75f, 0.125f); // Start Point of Drop
            uvs [0] = new Vector2 (0.875f, 0.125f); // End Point of Drop
            break;
        case 56:
            uvs [1] = new Vector2 (0.875f, 0.25f); //Start Point of Clip
            uvs [2] = new Vector2 (1f, 0.25f); // End of Clip
            uvs [3] = new Vector2 (0.875f, 0.125f); // Start Point of Drop
            uvs [0] = new Vector2 (1f, 0.125f); // End Point of Drop
            break;
        case 57:
            uvs [1] = new Vector2 (0.0f, 0.125f); //Start Point of Clip
            uvs [2] = new Vector2 (0.125f, 0.125f); // End of Clip
            uvs [3] = new Vector2 (0.0f, 0.0f); // Start Point of Drop
            uvs [0] = new Vector2 (0.125f, 0.0f); // End Point of Drop
            break;
        case 58:
            uvs [1] = new Vector2 (0.125f, 0.125f); //Start Point of Clip
            uvs [2] = new Vector2 (0.25f, 0.125f); // End of Clip
            uvs [3] = new Vector2 (0.125f, 0.0f); // Start Point of Drop
            uvs [0] = new Vector2 (0.250f, 0.0f); // End Point of Drop
            break;
        case 59:
            uvs [1] = new Vector2 (0.250f, 0.125f); //Start Point of Clip
            uvs [2] = new Vector2 (0.375f, 0.125f); // End of Clip
            uvs [3] = new Vector2 (0.250f, 0.0f); // Start Point of Drop
            uvs [0] = new Vector2 (0.3750f, 0.0f); // End Point of Drop
            break;
        case 60:
            uvs [1] = new Vector2 (0.3750f, 0.125f); //Start Point of Clip
            uvs [2] = new Vector2 (0.5f, 0.125f); // End of Clip
            uvs [3] = new Vector2 (0.3750f, 0.0f); // Start Point of Drop
            uvs [0] = new Vector2 (0.5f, 0.0f); // End Point of Drop
            break;
        case 61:
            uvs [1] = new Vector2 (0.5f, 0.125f); //Start Point of Clip
            uvs [2] = new Vector2 (0.625f, 0.125f); // End of Clip
            uvs [3] = new Vector2 (0.5f, 0.0f); // Start Point of Drop
            uvs [0] = new Vector2 (0.625f, 0.0f); // End Point of Drop
            break;
        case 62:
            uvs [1] = new Vector2 (0.625f, 0.125f); //Start Point of Clip
            uvs [2] = new Vector2 (0.75f, 0.125f); // End of Clip
            uvs [3] = new Vector2 (0.625f, 0.0f); // Start Point of Drop
            uvs [0] = new Vector2 (0.75f, 0.0f); // End Point of Drop
            break;
        case 63:
            uvs [1] = new Vector2 (0.75f, 0.125f); //Start Point of Clip
            uvs [2] = new Vector2 (0.875f, 0.125f); // End of Clip
            uvs [3] = new Vector2 (0.75f, 0.0f); // Start Point of Drop
            uvs [0] = new Vector2 (0.875f, 0.0f); // End Point of Drop
            break;
        case 64:
            uvs [1] = new Vector2 (0.875f, 0.125f); //Start Point of Clip
            uvs [2] = new Vector2 (1f, 0.125f); // End of Clip
            uvs [3] = new Vector2 (0.875f, 0.0f); // Start Point of Drop
            uvs [0] = new Vector2 (1f, 0.0f); // End Point of Drop
            break;
        }
        // The whole array has to be assigned back. Changing an element of mesh.uv directly alters
        // only a copy and leaves the mesh untouched.
        mesh.uv = uvs;
    }

}

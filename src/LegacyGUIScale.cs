using UnityEngine;

/// <summary>
/// Scales all IMGUI content from a fixed 1360x768 reference resolution to the actual screen.
/// Apply at the start of OnGUI:  LegacyGUIScale.Apply();
/// </summary>
public static class LegacyGUIScale
{
    public const float ReferenceHeight = 768f;

    /// <summary>
    /// On a 1920x1080 screen, Factor is 1.40625 and Width is about 1365.3, while Height stays 768.
    /// </summary>
    public static float Factor { get { return Screen.height / ReferenceHeight; } }
    public static float Width { get { return Screen.width / Factor; } }
    public static float Height { get { return ReferenceHeight; } }

    public static void Apply()
    {
        // This replaces GUI.matrix rather than combining with it, so call it before any other
        // matrix change in OnGUI.
        GUI.matrix = Matrix4x4.Scale(new Vector3(Factor, Factor, 1f));
    }
}

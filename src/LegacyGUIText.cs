using UnityEngine;

/// <summary>
/// Immediate-mode GUI text label standing in for a legacy GUIText, placed at the transform's
/// normalised screen position and scaled from a reference screen height.
/// </summary>
[ExecuteAlways]
public class LegacyGUIText : MonoBehaviour
{
    [TextArea]
    public string text = "";

    public TextAnchor anchor = TextAnchor.UpperLeft;
    public TextAlignment alignment = TextAlignment.Left;
    public float lineSpacing = 1.0f;
    public float tabSize = 4f;

    /// <summary>
    /// Offset from the transform's normalised screen position, in 768-high design pixels (y up).
    /// </summary>
    public Vector2 pixelOffset;

    public Font font;
    public Material material;
    public int fontSize = 0;
    public FontStyle fontStyle = FontStyle.Normal;
    public Color color = Color.white;
    public bool richText = true;

    [Tooltip("Lower values draw on top (matches GUI.depth).")]
    public int guiDepth = 0;

    [Tooltip("Screen height the original pixel sizes were authored for.")]
    public float referenceHeight = LegacyGUIScale.ReferenceHeight;

    GUIStyle style;

    void OnGUI()
    {
        if (string.IsNullOrEmpty(text))
        {
            return;
        }

        if (style == null)
        {
            style = new GUIStyle();
        }

        // If referenceHeight is zero or negative, sizes are not scaled.
        float factor = referenceHeight > 0f ? Screen.height / referenceHeight : 1f;

        style.font = font;
        // The size is taken from fontSize, then from the font's own size, and otherwise falls back
        // to 16.
        int requested = fontSize > 0 ? fontSize : (font != null && font.fontSize > 0 ? font.fontSize : 16);
        // Clamped to at least 1 so that a tiny factor never produces font size 0.
        style.fontSize = Mathf.Max(1, Mathf.RoundToInt(requested * factor));
        style.fontStyle = fontStyle;
        style.richText = richText;
        style.wordWrap = false;
        style.normal.textColor = color;
        // The alignment only sets the text's horizontal placement inside its box. The box position
        // comes from anchor below.
        style.alignment = alignment == TextAlignment.Center ? TextAnchor.UpperCenter
                        : alignment == TextAlignment.Right  ? TextAnchor.UpperRight
                        : TextAnchor.UpperLeft;

        Vector2 size = style.CalcSize(new GUIContent(text));

        // The transform position is read as normalised screen coordinates (0 to 1). y is flipped
        // because GUI y grows downward.
        Vector3 normalised = transform.position;
        float screenX = normalised.x * Screen.width + pixelOffset.x * factor;
        float screenY = (1f - normalised.y) * Screen.height - pixelOffset.y * factor;

        // Shift by the chosen corner/edge/middle of the label's own box.
        int horizontal = (int)anchor % 3;
        // TextAnchor runs Upper, Middle, Lower by Left, Center, Right. So %3 gives the column and
        // /3 gives the row, for example MiddleRight (5) gives 2 and 1.
        int vertical = (int)anchor / 3;

        screenX -= horizontal == 2 ? size.x : horizontal == 1 ? size.x * 0.5f : 0f;
        screenY -= vertical == 2 ? size.y : vertical == 1 ? size.y * 0.5f : 0f;

        // GUI.depth is set per script, so each label can be layered separately.
        GUI.depth = guiDepth;
        GUI.Label(new Rect(screenX, screenY, size.x, size.y), text, style);
    }
}

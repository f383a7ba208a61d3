/*
 * Draws a help panel each IMGUI pass: a tinted background box, a coloured title bar and
 * word-wrapped body text. All sizes and offsets are authored in 768-high design pixels. They are
 * multiplied by Screen.height / referenceHeight, so the layout keeps its proportions at any
 * height. For example, at 1080 pixels high the factor is 1.40625: a 20-point body becomes 28 and
 * the 500-wide panel becomes about 703.
 */
using UnityEngine;

public class HelpScreenPanel : MonoBehaviour
{
    public string title = "Help";
    [TextArea(4, 12)]
    public string text = "";
    public int fontSize = 20;
    public Vector2 panelSize = new Vector2(500f, 500f);
    public Vector2 textAreaSize = new Vector2(400f, 340f);
    public float headerHeight = 40f;
    [Tooltip("Panel centre offset from screen centre, in 768-high design pixels (y up).")]
    public Vector2 centreOffset = new Vector2(0f, 30.97f);

    public float referenceHeight = LegacyGUIScale.ReferenceHeight;
    public Font font;

    GUIStyle bodyStyle;
    GUIStyle headerStyle;

    void OnGUI()
    {
        float factor = Screen.height / referenceHeight;

        // Styles are built once and reused, but every property is reassigned each frame, so
        // Inspector edits and resolution changes take effect immediately.
        if (bodyStyle == null)
        {
            bodyStyle = new GUIStyle();
            headerStyle = new GUIStyle();
        }
        bodyStyle.font = headerStyle.font = font;

        bodyStyle.fontSize = Mathf.RoundToInt(fontSize * factor);
        bodyStyle.wordWrap = true;
        bodyStyle.alignment = TextAnchor.UpperLeft;
        bodyStyle.normal.textColor = LegacyPalette.HelpPanelText;

        // The title is 1.2 times the body size; 20 × 1.2 × 1.40625 rounds to 34.
        headerStyle.fontSize = Mathf.RoundToInt(fontSize * 1.2f * factor);
        headerStyle.alignment = TextAnchor.MiddleCenter;
        headerStyle.normal.textColor = LegacyPalette.HelpPanelHeaderText;

        // The y offset is subtracted because it is authored y-up, while GUI coordinates grow
        // downward.
        Vector2 centre = new Vector2(Screen.width * 0.5f + centreOffset.x * factor,
                                     Screen.height * 0.5f - centreOffset.y * factor);

        Rect panel = new Rect(centre.x - panelSize.x * 0.5f * factor,
                              centre.y - panelSize.y * 0.5f * factor,
                              panelSize.x * factor,
                              panelSize.y * factor);

        Rect header = new Rect(panel.x, panel.y, panel.width, headerHeight * factor);

        // The text area is centred horizontally and starts 30 design pixels below the bottom of
        // the header.
        Rect textArea = new Rect(centre.x - textAreaSize.x * 0.5f * factor,
                                 header.yMax + 30f * factor,
                                 textAreaSize.x * factor,
                                 textAreaSize.y * factor);

        Color previousColor = GUI.color;

        GUI.color = LegacyPalette.HelpPanelBackground;
        GUI.DrawTexture(panel, Texture2D.whiteTexture);

        GUI.color = LegacyPalette.HelpPanelHeader;
        GUI.DrawTexture(header, Texture2D.whiteTexture);

        // GUI.color tints the label text too, so it is restored before the labels are drawn.
        GUI.color = previousColor;
        GUI.Label(header, title, headerStyle);

        GUI.Label(textArea, text, bodyStyle);
    }
}

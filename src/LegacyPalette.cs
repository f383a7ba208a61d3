using UnityEngine;

/// <summary>
/// Shared colours for the light show and the help screen panel, kept in one place.
/// </summary>
public static class LegacyPalette
{
    // Light show flash colours
    public static readonly Color LightShowPELLATORBurstGray = new Color(0.125f, 0.125f, 0.125f);
    /// <summary>
    /// Purple here is half-intensity red plus blue with zero green.
    /// </summary>
    public static readonly Color LightShowPELLATORFlashPurple = new Color(0.5f, 0f, 0.5f);

    // Help screen panel colours - panel / header / header text / body text
    public static readonly Color HelpPanelBackground = new Color(0f, 0f, 0f, 0.7529412f);
    /// <summary>
    /// The header is fully opaque, while the panel background above has alpha of about 0.75 so the
    /// scene shows through.
    /// </summary>
    public static readonly Color HelpPanelHeader = new Color(1f, 0.8981317f, 0.5447761f, 1f);
    public static readonly Color HelpPanelHeaderText = new Color(0.2537314f, 0.2537314f, 0.2537314f, 1f);
    public static readonly Color HelpPanelText = Color.white;
}

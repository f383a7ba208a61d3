using UnityEngine;

/// <summary>
/// Lighting hooks called by other scripts; every method is currently empty, so calls have no
/// effect.
/// </summary>
public class LightShowPELLATOR : MonoBehaviour
{
    /// <summary>
    /// These colours are not read by any method here.
    /// </summary>
    private Color color1 = Color.black;
    private Color color2 = LegacyPalette.LightShowPELLATORBurstGray;
    private Color color3 = LegacyPalette.LightShowPELLATORFlashPurple;

    public void ShortBurst01()
    {
    }

    public void ShortBurstExecute()
    {
    }

    public void FlashRed()
    {
    }

    public void RedFlashExecute()
    {
    }

    public void CrazedFlash()
    {
    }

    public void BackGroundBlue()
    {
    }

    public void BackGroundBlack()
    {
    }
}

using UnityEngine;
using System.Collections;

/// <summary>
/// Lighting hooks called by other scripts. Each one sets the Main Camera's background colour; the
/// flashes put black back after a moment.
/// </summary>
public class LightShowPELLATOR : MonoBehaviour
{
    /// <summary>
    /// Black is the resting background, gray the short burst and purple the crazed flash.
    /// </summary>
    private Color color1 = Color.black;
    private Color color2 = LegacyPalette.LightShowPELLATORBurstGray;
    private Color color3 = LegacyPalette.LightShowPELLATORFlashPurple;

    public void ShortBurst01()
    {
        GetComponent<Camera>().backgroundColor = color2;
        Invoke("ShortBurstExecute", 0.1f);
    }

    public void ShortBurstExecute()
    {
        GetComponent<Camera>().backgroundColor = color1;
    }

    public void FlashRed()
    {
        GetComponent<Camera>().backgroundColor = Color.red;
        Invoke("RedFlashExecute", 0.1f);
    }

    public void RedFlashExecute()
    {
        GetComponent<Camera>().backgroundColor = color1;
    }

    public void CrazedFlash()
    {
        // A new flash replaces one still running.
        StopCoroutine("CrazedFlashSequence");
        StartCoroutine("CrazedFlashSequence");
    }

    /// <summary>
    /// Purple and black in turn, three times over, 0.05 s each, ending on black.
    /// </summary>
    public IEnumerator CrazedFlashSequence()
    {
        for (int i = 0; i < 3; i++)
        {
            GetComponent<Camera>().backgroundColor = color3;
            yield return new WaitForSeconds(0.05f);
            GetComponent<Camera>().backgroundColor = color1;
            yield return new WaitForSeconds(0.05f);
        }
    }

    public void BackGroundBlue()
    {
        GetComponent<Camera>().backgroundColor = Color.blue;
    }

    public void BackGroundBlack()
    {
        GetComponent<Camera>().backgroundColor = color1;
    }
}

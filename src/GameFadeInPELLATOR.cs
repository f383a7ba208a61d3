/*
 * Fades the alpha of this object's renderer material: one second after Start it fades from 1 to 0
 * over one second, then the object deactivates itself. FadeFromBlack and FadeToBlack store the
 * duration and run FadeCameraBlack, which sets the alpha once per frame.
 */
using System.Collections;
using UnityEngine;

public class GameFadeInPELLATOR : MonoBehaviour
{
    private float FadeTime = 0.5f;
    private void Start()
    {
        Invoke("IntroFade", 1.0f);
    }

    public void IntroFade()
    {
        FadeFromBlack(1.0f);
    }

    public IEnumerator FadeCameraBlack(float timer, int FadeType)
    {
        // FadeType 1 runs alpha from 0 to 1 and any other value from 1 to 0. Each frame, i grows
        // by deltaTime / timer until it passes 1.
        float start = FadeType == 1 ? 0f : 1f;
        float end = FadeType == 1 ? 1f : 0f;
        float i = 0.0f;
        float step = 1.0f / timer;
        while (i <= 1.0f)
        {
            i += step * Time.deltaTime;
            Color colourLerp = GetComponent<Renderer>().material.color;
            colourLerp.a = Mathf.Lerp(start, end, i);
            GetComponent<Renderer>().material.color = colourLerp;
            yield return null;
        }
    }
    public void SelfDisable()
    {
        gameObject.SetActive(false);
    }

    public void FadeFromBlack(float FadeDuration)
    {
        FadeTime = FadeDuration;
        StartCoroutine(FadeCameraBlack(FadeTime, 2));
        Invoke("SelfDisable", FadeTime);
    }

    public void FadeToBlack(float FadeDuration)
    {
        FadeTime = FadeDuration;
        StartCoroutine(FadeCameraBlack(FadeTime, 1));
    }
}

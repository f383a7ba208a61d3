/*
 * Pulses the target's material alpha back and forth forever. Start snaps alpha to MaxTransparency,
 * and FadeAlpha then shifts it by deltaTime / fadeDuration each frame in the current direction.
 * Once alpha leaves the range from MaxTransparency to MinTransparency, RestartCycle reverses the
 * direction and starts a fresh coroutine. With fadeDuration 2, one full sweep from 0 to 1 takes 2
 * seconds. startDelay is not read.
 */
using System.Collections;
using UnityEngine;

public class MagicShowLogoBlurFadeCycle : MonoBehaviour
{
    public int fadeDirection = 1;
    public GameObject target;
    public float startDelay;
    public float fadeDuration;
    public float MaxTransparency;
    public float MinTransparency = 1;
    void Start()
    {
        Color color = target.GetComponent<Renderer>().material.color;

        color.a = MaxTransparency;

        target.GetComponent<Renderer>().material.color = color;

        StartCoroutine(FadeAlpha());
    }
    public IEnumerator FadeAlpha()
    {
        while (true)
        {
            Color color = target.GetComponent<Renderer>().material.color;

            color.a += Time.deltaTime / fadeDuration * fadeDirection;

            target.GetComponent<Renderer>().material.color = color;

            // The overshoot value is kept, not clamped; the reversed direction then brings alpha
            // back inside the range.
            if (target.GetComponent<Renderer>().material.color.a < MaxTransparency || target.GetComponent<Renderer>().material.color.a > MinTransparency)
            {
                RestartCycle();
                yield break;
            }

            yield return null;
        }
    }

    public void RestartCycle()
    {
        // Only the values 1 and -1 are swapped; any other fadeDirection stays unchanged.
        if (fadeDirection == 1)
        {
            fadeDirection = -1;
        }
        else if (fadeDirection == -1)
        {
            fadeDirection = 1;
        }

        StartCoroutine(FadeAlpha());
    }
}

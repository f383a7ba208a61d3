/*
 * Coroutine fading this renderer's material alpha over timer seconds: FadeType 1 goes from 0 to 1,
 * any other value from 1 to 0.
 */
using UnityEngine;
using System.Collections;

public class FadeInScript : MonoBehaviour {

	public float fadeTime = 4.0f;

	public int 	FadeType;

	public IEnumerator FadeCameraBlack(float timer, int FadeType)
	{
	float start = FadeType == 1 ? 0.0f : 1.0f;
	float end   = FadeType == 1 ? 1.0f : 0.0f;

	float i = 0.0f;
	// With timer 4, i grows 0.25 per second; Lerp clamps the final overshoot past 1 to end.
	float step = 1.0f / timer;
	while (i <= 1.0f) {
		i += step * Time.deltaTime;
		Color color = GetComponent<Renderer>().material.color;
		color.a = Mathf.Lerp(start, end, i);
		GetComponent<Renderer>().material.color = color;
		yield return null;
		}
	}
}

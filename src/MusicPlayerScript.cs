/*
 * Controls one AudioSource on the same object: it starts playback silent, fades the volume in or
 * out with a coroutine, swaps in looping clips, and changes pitch or pauses and resumes. FadePos
 * is shared by all fade calls, so a fade-out starts from wherever the last fade-in stopped.
 * ActiveLoop is set by the newest fade call, and it makes an older running fade loop stop on its
 * next frame.
 */
using UnityEngine;
using System.Collections;

public class MusicPlayerScript : MonoBehaviour {
    public AudioClip Song01;
    public AudioClip DarkModeTheme1;
    public AudioClip DarkModeTheme2;

    private float start;
    private float end = 1.0f;

    private int RandomNumber;
    private float FadePos;
    private int FadeInOrOut;
    private int ActiveLoop;
    // Use this for initialization
    void Start () {
        start = 0.0f;
        end = 1.0f;
        // Starts at zero volume, so the clip is silent until a fade-in raises it.
        GetComponent<AudioSource> ().volume = 0;
        FadePos = 0;
        GetComponent<AudioSource> ().Play ();
    }
    /// <summary>
    /// An argument of 1 fades in and 2 fades out; any other value leaves ActiveLoop as it was.
    /// </summary>
    public IEnumerator SingleAudioFunction (int InOrOut) { //FadeIn = 1, FadeOut = 2

        switch (InOrOut) {
        case 1:
            ActiveLoop = 1;
            break;
        case 2:
            ActiveLoop = 2;
            break;
        }
        // FadePos moves 0.5 per second, so a full fade between 0 and 1 takes about two seconds;
        // Lerp clamps FadePos into that range for the volume.
        float step = 0.5f;
        // A fade-out call sets ActiveLoop to 2, which makes a running fade-in loop break.
        while (FadePos <= 1) {
            if (ActiveLoop == 1) {
                FadePos += step * Time.deltaTime;
                GetComponent<AudioSource> ().volume = Mathf.Lerp (start, end, FadePos);
                yield return null;
            } else {
                break;
            }
        }
        // This loop runs only for fade-out calls and stops once FadePos drops below zero, or when
        // a later fade-in sets ActiveLoop back to 1.
        while (FadePos >= 0 && ActiveLoop == 2 && InOrOut == 2) {
            FadePos -= step * Time.deltaTime;
            GetComponent<AudioSource> ().volume = Mathf.Lerp (start, end, FadePos);
            yield return null;
        }
    }
    public void FadeInAudio (float timer) {
        StartCoroutine (SingleAudioFunction (1));
    }
    public void FadeOutAudio (float timer) {
        StartCoroutine (SingleAudioFunction (2));
    }
    void OnApplicationPause (bool Pause) {
        if (Pause == false) {
            GetComponent<AudioSource> ().Play ();
        }
    }
    public void PlayDarkModeTheme () {
        GetComponent<AudioSource> ().Stop ();
        // With integer arguments the upper bound is excluded, so this picks 1 or 2 with equal
        // odds.
        RandomNumber = UnityEngine.Random.Range (1, 3);
        switch (RandomNumber) {
        case 1:
            GetComponent<AudioSource> ().clip = DarkModeTheme1;
            GetComponent<AudioSource> ().Play ();
            GetComponent<AudioSource> ().loop = true;
            break;
        case 2:
            GetComponent<AudioSource> ().clip = DarkModeTheme2;
            GetComponent<AudioSource> ().Play ();
            GetComponent<AudioSource> ().loop = true;
            break;
        }
    }
    public void PlaySong01 () {
        GetComponent<AudioSource> ().Stop ();
        GetComponent<AudioSource> ().clip = Song01;
        GetComponent<AudioSource> ().Play ();
        GetComponent<AudioSource> ().loop = true;
    }
    public void StopPlayBack () {
        GetComponent<AudioSource> ().Stop ();
    }
    public void PlayHalfPitch ()
	{
        GetComponent<AudioSource> ().pitch = 0.5f;
    }
    public void PlayFullPitch ()
	{
        GetComponent<AudioSource> ().pitch = 1f;
    }
    public void PausePlayBack () {
        GetComponent<AudioSource> ().Pause ();
    }
    public void UnPausePlayBack () {
        GetComponent<AudioSource> ().Play ();
    }
}

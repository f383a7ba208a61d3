/*
 * Drives the AudioSource on this object. The play methods stop the current clip, swap in another,
 * set it to loop and start it. Pause, pitch and stop act on whatever clip is loaded. Resuming the
 * application calls Play again.
 */
using UnityEngine;

public class MusicPlayerPELLATOR : MonoBehaviour
{
    public AudioClip Song01;
    public AudioClip DarkModeTheme1;
    public AudioClip WhiteModeTheme1;
    int RandomNumber;
    public void PlaySong01()
    {
        GetComponent<AudioSource>().Stop();
        GetComponent<AudioSource>().clip = Song01;
        GetComponent<AudioSource>().Play();
        // Loop is set after Play here, which still applies to the clip already playing.
        GetComponent<AudioSource>().loop = true;
    }


    void OnApplicationPause(bool Pause)
    {
        // Plays the loaded clip whenever the application resumes, even if StopPlayBack or
        // PausePlayBack had silenced it before.
        if(!Pause)
        {
            GetComponent<AudioSource>().Play();
        }
    }

   public void PlayDarkModeTheme()
    {
        GetComponent<AudioSource>().Stop();
        GetComponent<AudioSource>().clip = DarkModeTheme1;
        GetComponent<AudioSource>().loop = true;
        GetComponent<AudioSource>().Play();
    }

    public void PlayWhiteModeTheme()
    {
        GetComponent<AudioSource>().Stop();
        GetComponent<AudioSource>().clip = WhiteModeTheme1;
        GetComponent<AudioSource>().loop = true;
        GetComponent<AudioSource>().Play();
    }

    public void StopPlayBack()
    {
        GetComponent<AudioSource>().Stop();
    }

    public void PlayHalfPitch()
    {
        // Pitch is not reset by the play methods, so half speed carries over to the next clip
        // until PlayFullPitch is called.
        GetComponent<AudioSource>().pitch = 0.5f;       
    }

    public void PlayFullPitch()
    {
        GetComponent<AudioSource>().pitch = 1.0f;
    }

    public void PausePlayBack()
    {
        GetComponent<AudioSource>().Pause();
    }

    public void UnPausePlayBack()
    {
        GetComponent<AudioSource>().Play();
    }
}

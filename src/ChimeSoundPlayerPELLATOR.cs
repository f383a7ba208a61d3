/*
 * Plays one-shot sound effects through the AudioSource on this GameObject. Bumper and center-slant
 * hits pick one of three clips at random, and the right lane has one fixed clip. The pitch setters
 * change that same AudioSource, so after a half-pitch call every clip plays slower until full
 * pitch is set again.
 */
using UnityEngine;

public class ChimeSoundPlayerPELLATOR : MonoBehaviour
{
    public AudioClip Bumper1Sound;
    public AudioClip Bumper2Sound;
    public AudioClip Bumper3Sound;

    public AudioClip CenterSlantTargetHitSound1;
    public AudioClip CenterSlantTargetHitSound2;
    public AudioClip CenterSlantTargetHitSound3;

    public AudioClip RightLaneTargetHitSound;

    /// <summary>
    /// Holds only the latest random pick, and each random method overwrites it before its switch.
    /// </summary>
    private int RandomClickNumber;

    public void PlayRightLaneTargetHitSound()
    {
        GetComponent<AudioSource>().PlayOneShot(RightLaneTargetHitSound);
    }

    public void PlayCenterSlantTargetHitSound()
    {
        // The integer overload of Random.Range leaves out its maximum, so this gives 1, 2 or 3,
        // and each clip has a one-in-three chance.
        RandomClickNumber = Random.Range(1, 4);

        switch (RandomClickNumber)
        {
            default:
                break;

            case 1:

                GetComponent<AudioSource>().PlayOneShot(CenterSlantTargetHitSound1);

                break;

            case 2:

                GetComponent<AudioSource>().PlayOneShot(CenterSlantTargetHitSound2);

                break;

            case 3:

                GetComponent<AudioSource>().PlayOneShot(CenterSlantTargetHitSound3);

                break;
        }
    }

    public void PlayRandomBumperSound()
    {
        RandomClickNumber = Random.Range(1, 4);

        switch (RandomClickNumber)
        {
            default:
                break;

            case 1:

                GetComponent<AudioSource>().PlayOneShot(Bumper1Sound);

                break;

            case 2:

                GetComponent<AudioSource>().PlayOneShot(Bumper2Sound);

                break;

            case 3:

                GetComponent<AudioSource>().PlayOneShot(Bumper3Sound);

                break;
        }
    }

    public void PlayHalfPitch()
    {
        GetComponent<AudioSource>().pitch = 0.5f;
    }

    public void PlayFullPitch()
    {
        GetComponent<AudioSource>().pitch = 1.0f;
    }
}

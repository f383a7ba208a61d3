/*
 * Plays the rabbit's named animation states, starting with Sleeping in Awake. StageOne to
 * StageFour cross-fade over 0.5 s through Bored, MildInterest, HappyDance01 and WandPointing, and
 * RabbitSleeps fades back to Sleeping. Each name must match a clip on the Animation component.
 */
using UnityEngine;

public class RabbitInHatScript : MonoBehaviour
{
    public AnimationClip HappyDance01;
    public AnimationClip Bored;

    void Awake()
    {
        GetComponent<Animation>().Play("Sleeping");
    }

    public void StageOne()
    {
        GetComponent<Animation>().CrossFade("Bored", 0.5f);
    }

    public void StageTwo()
    {

        GetComponent<Animation>().CrossFade("MildInterest", 0.5f);

    }

    public void StageThree()
    {

        GetComponent<Animation>().CrossFade("HappyDance01", 0.5f);

    }

    public void StageFour()
    {

        GetComponent<Animation>().CrossFade("WandPointing", 0.5f);

    }

    public void RabbitSleeps()
    {
        GetComponent<Animation>().CrossFade("Sleeping", 0.5f);
    }
}

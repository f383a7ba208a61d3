/*
 * When a PinBall-tagged object enters this trigger, moves it to the object named
 * TeleDestination01, sending GoToSleep before the move and PhysicsReset after it to the ball and
 * its children. The lookups happen once in Awake, so those objects must exist by then.
 */
using UnityEngine;

public class BallTeleportPELLATOR : MonoBehaviour
{
    public GameObject TeleportationTarget;
    public GameObject SoundPlayer;
    public SoundPlayerPELLATOR SoundPlayerPELLATOR;
    void Awake()
    {
        TeleportationTarget = GameObject.Find("TeleDestination01");
        SoundPlayer = GameObject.Find("SoundPlayer");
        SoundPlayerPELLATOR = SoundPlayer.GetComponent<SoundPlayerPELLATOR>();
    }
    void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "PinBall")
        {
            c.gameObject.BroadcastMessage("GoToSleep");
            c.transform.position =
                TeleportationTarget.transform.position;
            c.gameObject.BroadcastMessage("PhysicsReset");
        }

    } //end OnTriggerEnter
}

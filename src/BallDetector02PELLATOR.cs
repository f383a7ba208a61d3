/*
 * Sends Swerve to a PinBall that enters this trigger less than one second after NameTheTarget
 * recorded its name; each new call replaces the name and restarts the window.
 */
using UnityEngine;

public class BallDetector02PELLATOR : MonoBehaviour {

    public string TargetName = "PinBallNameHere";
    public float TimeWindowStart;

    public void NameTheTarget(string MonitoredName) {
        TimeWindowStart = Time.timeSinceLevelLoad;
        TargetName = MonitoredName;
   }

    void OnTriggerEnter(Collider c) {
        if (c.gameObject.tag == "PinBall" && c.name == TargetName && ((Time.timeSinceLevelLoad - TimeWindowStart) < 1.0f)) {


            c.BroadcastMessage("Swerve");

        }



    } //end OnTriggerEnter
}

/*
 * Sends CaptureAndShootRandom to any PinBall-tagged object entering this trigger, and to its
 * children.
 */
using UnityEngine;

public class CatchAndReleasePELLATOR : MonoBehaviour {



    void OnTriggerEnter(Collider c) {
        if (c.gameObject.tag == "PinBall") {


            c.gameObject.BroadcastMessage("CaptureAndShootRandom");




        }
    }
}

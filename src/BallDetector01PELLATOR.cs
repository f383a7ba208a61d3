/*
 * When a PinBall-tagged object enters this trigger, passes its name to the BallDetector02PELLATOR
 * found by object name in Awake, which opens that detector's one-second window.
 */
using UnityEngine;

public class BallDetector01PELLATOR : MonoBehaviour {
    public GameObject BallDetector02;
    public BallDetector02PELLATOR BallDetector02PELLATOR;
    void Awake()
    {
        BallDetector02 = GameObject.Find("BallDetector02");
        BallDetector02PELLATOR = BallDetector02.GetComponent<BallDetector02PELLATOR>();
    }
    void OnTriggerEnter (Collider c) {
        if (c.gameObject.tag == "PinBall") {


            BallDetector02PELLATOR.NameTheTarget(c.name);


        }
	} //end OnTriggerEnter
}

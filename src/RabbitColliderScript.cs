/*
 * Reports any collision from an object tagged PinBall to the target controller as trigger 18.
 */
using UnityEngine;

public class RabbitColliderScript : MonoBehaviour
{
    public TargetControlScript TargetControlScript;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "PinBall")
        {
            TargetControlScript.ReportTargetTrigger(18);
        }
    }
}

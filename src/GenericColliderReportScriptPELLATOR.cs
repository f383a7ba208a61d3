using UnityEngine;

/// <summary>
/// Reports solid-body hits by the ball to TargetControlScript using this collider's trigger number.
/// </summary>
public class GenericColliderReportScriptPELLATOR : MonoBehaviour
{

    public int ThisTriggerNumber; // which activation is this trigger?
    public TargetControlScript TargetControlScript;  // reference to TargetControlScript Script

    /// <summary>
    /// Only objects tagged "PinBall" count; other collisions are ignored.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "PinBall")
        {
            TargetControlScript.ReportTargetTrigger(ThisTriggerNumber);
        }
    }
}

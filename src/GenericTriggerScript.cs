using System.Collections;
using UnityEngine;

/// <summary>
/// Trigger zone that reports ball entry and, while the catch is on, sends the ball back up with
/// sound, shake and effects.
/// </summary>
public class GenericTriggerScript : MonoBehaviour
{

    public int ThisTriggerNumber; // which activation is this trigger?
    public CameraShakePELLATOR CameraShakePELLATOR;  // reference to CameraShakePELLATOR
    public SoundPlayerPELLATOR SoundPlayerPELLATOR;  // reference to SoundPlayerScript
    public CentralControllerScript CentralControllerScript;  // generic effects generator
    public TargetControlScript TargetControlScript;  // reference to TargetControlScript Script
    private int BallCatchIsOn = 0; // Drain Catch is off by default

    // reports the trigger zone to the TargetControlScript
    private void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "PinBall")
        {
            // The catch stays on until DeactivateBallCatch is called, so every ball entering
            // meanwhile is saved.
            if (BallCatchIsOn == 1)
            {
                c.gameObject.BroadcastMessage("CaptureAndShootUpwards");
                StartCoroutine(DelayedMakeScreenShake());

                SoundPlayerPELLATOR.BallSaved();

            }
            // The trigger is reported whether or not the ball was caught.
            TargetControlScript.ReportTargetTrigger(ThisTriggerNumber);
        }
    }

    public void ActivateBallCatch()
    {
        BallCatchIsOn = 1;
    }

    public void DeactivateBallCatch()
    {
        BallCatchIsOn = 0;
    }

    public IEnumerator DelayedMakeScreenShake()
    {
        // Shake and effects wait one second after the catch so they follow the ball's launch
        // rather than its entry.
        yield return new WaitForSeconds(1f);
        CameraShakePELLATOR.Shake();
        // Two effects, types 1 and 2, are made at this zone's position.
        CentralControllerScript.CreateMultiEffect(transform.position, transform.rotation, 1);
        CentralControllerScript.CreateMultiEffect(transform.position, transform.rotation, 2);
    }
}

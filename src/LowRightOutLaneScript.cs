using UnityEngine;
using System.Collections;

/// <summary>
/// Trigger volume on the lower right outlane. It always reports target 4 and, only while the catch
/// is armed, throws the ball back up.
/// </summary>
public class LowRightOutLaneScript : MonoBehaviour
{
    public TurnOffColliderScript TurnOffColliderScript;
    public CameraShakePELLATOR CameraShakePELLATOR;
    public SoundPlayerPELLATOR SoundPlayerPELLATOR;
    public CentralControllerScript CentralControllerScript;//SuperBall
    public TargetControlScript TargetControlScript;
//Variables from PinBall
    //Is the BallCatch Active (activated in MCPDDD)
    private int BallCatchIsOn;

    void OnTriggerEnter(Collider c)
    {
        if(c.gameObject.tag == "PinBall")
        {
            // Comparison is to exactly 1, so any value other than 1 leaves the catch disarmed. A
            // ball entering while armed is still reported as target 4 below.
            if(BallCatchIsOn == 1)
            {
            //tell the pinball to captureandshoot
            c.gameObject.BroadcastMessage ("CaptureAndShootUpwards");      
            //Wait a moment and shake the screen.
            StartCoroutine(DelayedMakeScreenShake());   
            //Make a sound
            SoundPlayerPELLATOR.BallSaved();
            }
            // Runs for every pinball that enters, whether or not it was saved.
            TargetControlScript.ReportTargetTrigger(4);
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






//DropHole Timing Controls
    public IEnumerator DelayedMakeScreenShake()
    {
    //Pause 1 second to allow ball to bounce before moving the zone
    yield return new WaitForSeconds (1);
        //Lower this collider (no longer active)
        TurnOffColliderScript.TurnOffYourCollider(0.5f);
        //Screen Shake
        CameraShakePELLATOR.Shake ();
        //Create two star bursts
        CentralControllerScript.CreateMultiEffect(transform.position, transform.rotation, 1);
        // The same spot and rotation are passed twice, with the last argument 1 and then 2, so two
        // effects play at the outlane.
        CentralControllerScript.CreateMultiEffect(transform.position, transform.rotation, 2);
    }//End DelayedMakeScreenShake
}//End LowRightOutLaneScript

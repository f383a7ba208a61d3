using UnityEngine;

public class CameraShakePELLATOR : MonoBehaviour {

    /// <summary>
    /// Shake sets this to 0.01, so 0.01 / 0.0002 gives 50 calls, about 0.5 s at 10 ms each.
    /// </summary>
    private float ShakeAmount = 0.02f;//Amount of frame to run the Shake function. Also used internally.
    private float ShakeForce = 0.008f; //Amount of force used internally.
    private float DecreasePerCycle = 0.0002f;
    public GameObject MainCamera;
    public MainCameraPELLATOR MainCameraPELLATOR;
    private int ReturnCounter;
    private Vector3 PositionHolder;
    void Awake()
    {
        MainCamera = GameObject.Find("Main Camera");
        MainCameraPELLATOR = MainCamera.GetComponent<MainCameraPELLATOR>();

    }
    public void Shake()
    {
        // Camera movement is paused so it does not fight the shake, and it resumes when the shake
        // ends.
        MainCameraPELLATOR.StopCameraMovement();
        ReturnCounter = 0;
        // Saved but never restored; the end of the shake snaps to fixed coordinates instead.
        PositionHolder = transform.localPosition;
        ShakeAmount = 0.01f;
        // Calling Shake again during a shake adds a second repeating invoke, which ends together
        // with the first at the first CancelInvoke.
        InvokeRepeating("ShakeFunction", 0f, 0.01f); //Invoke the Shake function repeatedly every .01 seconds (10ms) with no initial delay.
    }

    public void ShakeFunction()
    {
        if(ShakeAmount>0)
        { //Shake amount is the time window in Frames to run this.
            // Pulls toward a random point within radius 1 of the parent origin, by a fraction that
            // shrinks 2% per call.
            transform.localPosition = Vector3.Lerp(transform.localPosition, Random.insideUnitSphere, ShakeForce);

            ShakeForce -= (ShakeForce) * 0.02f;

            ReturnCounter++;

            // Every fifth call the camera snaps back to its fixed rest pose, so any drift stays
            // small.
            if(ReturnCounter > 4)
            {
                transform.localPosition = new Vector3(0.03221761f, 0.2974492f, -0.6619931f);
                Vector3 CameraFinalAngle = transform.localEulerAngles;
                CameraFinalAngle.x = 28.98055f;
                transform.localEulerAngles = CameraFinalAngle;
                ReturnCounter = 0;
            }

            ShakeAmount -= DecreasePerCycle;
        } else
        {
            ShakeAmount = 0;
            MainCameraPELLATOR.ReActivateCameraMovement();
            CancelInvoke("ShakeFunction");
            // ShakeForce decays across calls and must be restored here, or the next shake would
            // start weaker.
            ShakeForce = 0.008f; //Reset ShakeForce to the original number so that a future time we shake it works.
        }
    }


}

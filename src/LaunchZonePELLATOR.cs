using UnityEngine;

public class LaunchZonePELLATOR : MonoBehaviour
{

    public GameObject ChuteBlock;  // reference to ChuteBlock object
    public ChuteBlockPELLATOR ChuteBlockPELLATOR;  // reference to ChuteBlockPELLATOR
    public GameObject Plunger;  // reference to Plunger object
    public PlungerPELLATOR PlungerPELLATOR;  // reference to PlungerPELLATOR
    public GameObject MainCamera;  // reference to MainCamera object
    public MainCameraPELLATOR MainCameraPELLATOR;  // reference to MainCameraPELLATOR

    private void Awake()
    {   // find the camera, plunger and ChuteBlock scripts
        MainCamera = GameObject.Find("Main Camera");
        MainCameraPELLATOR = MainCamera.GetComponent<MainCameraPELLATOR>();
        Plunger = GameObject.Find("MainPlunger");
        PlungerPELLATOR = Plunger.GetComponent<PlungerPELLATOR>();
        ChuteBlock = GameObject.Find("ChuteBlock");
        ChuteBlockPELLATOR = ChuteBlock.GetComponent<ChuteBlockPELLATOR>();

    }

    // if the pinball goes in the launch zone
    // move the ChuteBlock up to allow the Plunger to get to the ball
    // and Move the Plunger into launch mode
    private void OnTriggerEnter(Collider c)
    {
        // Matches by object name, not tag, so only the ball named "PinBall01" readies the plunger.
        if (c.name == "PinBall01")
        {
            ChuteBlockPELLATOR.MoveUp();
            // Sets the plunger as loaded so it can fire at the ball now in the chute.
            PlungerPELLATOR.loaded = 1.0f;
            MainCameraPELLATOR.MoveCamToPlungerView();
        }
    }
}

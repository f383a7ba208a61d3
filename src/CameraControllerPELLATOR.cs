/*
 * Turns ball-state calls from other scripts into camera moves by forwarding each one to a matching
 * MainCameraPELLATOR method. That script is found once in Awake on the object named Main Camera,
 * so that object must exist before any call arrives.
 */
using UnityEngine;

public class CameraControllerPELLATOR : MonoBehaviour {
    public GameObject MainCamera;
    public MainCameraPELLATOR MainCameraPELLATOR;
    public int BallOnBoard;

    void Awake()
    {
        MainCamera = GameObject.Find("Main Camera");
        MainCameraPELLATOR = MainCamera.GetComponent<MainCameraPELLATOR>();
    }

    public void BallIsLaunched() {

    }

    public void BallIsLoaded()
    {
        MainCameraPELLATOR.MoveCamToPlungerView();
    }

    public void BallIsInTopField()
    {
        MainCameraPELLATOR.MoveCamToTopOfBoard();
    }
    public void LowFieldView()
    {
        MainCameraPELLATOR.MoveCamToMainPos();

    }
    public void MoveToFarAboveBoardView() {
        MainCameraPELLATOR.MoveCamToFarAboveBoard();

    }
}

using UnityEngine;

public class CameraControllerPELLATOR : MonoBehaviour {
    public GameObject MainCamera;
    public MainCameraPELLATOR MainCameraPELLATOR;
    public int BallOnBoard;

    void Awake()
    {
        MainCamera = GameObject.Find("Main Camera");
        // Looked up by the type name string; if the name does not match the component, the cast
        // gives null and every view call fails.
        MainCameraPELLATOR = MainCamera.GetComponent("MainCameraScriptPELLATOR") as MainCameraPELLATOR;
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

using UnityEngine;
using System.Collections;

/// <summary>
/// Moves the main camera between fixed reference poses found by name. Smoothing runs in one
/// coroutine started and stopped by its string name.
/// </summary>
public class MainCameraPELLATOR : MonoBehaviour{
    //Reference Registry   
    public GameObject MCP;
    public MCPDDD MCPDDD;

    /// <summary>
    /// 1 while multiball is on. Non-zero blocks every view change except the multiball view.
    /// </summary>
    public float MultiBallStatus;

//CAMERA MOVEMENT METRICS
    //How fast, how smooth?    
    public float SmoothToMain = 2.5f;
    public float SmoothToPlunger = 2.5f;
    public float SmoothToBoardTop = 2.5f;
    //How long to wait before removing the camera move
    //When the game first starts.
    public float FirstGameStartDelay = 2;
    //What are those smooth movements based on, anyway.
    public float smooth = 5.0f;



//CAMER MOVEMENT CONTROLLER
    public int CameraMovesActive = 1;
    
//CAMERA REFERENCE POINTS
    public GameObject CamPos00;
    public GameObject CamPos01;
    public GameObject CamPos02;
    public GameObject CamPos03;
    public GameObject CamPos04;
    public GameObject CamPos05;



    /// <summary>
    /// The arrays have 7 slots but only 0 to 5 are filled. Index 6 holds the zero vector and a zero
    /// quaternion.
    /// </summary>
    Vector3[] endPositions = new Vector3[7];
    Quaternion[] endRotations = new Quaternion[7];
    
    //Awake called when script gets connection	


void Awake(){
    
//FIRMAMENT OBJECTS=========================

    //Registries
    MCP = GameObject.Find("MCP");
    MCPDDD = MCP.GetComponent<MCPDDD>();
    //Reference Points
    CamPos00 = GameObject.Find("CameraPos00");
    CamPos01 = GameObject.Find("CameraPos01");
    CamPos02 = GameObject.Find("CameraPos02");
    CamPos03 = GameObject.Find("CameraPos03");
    CamPos04 = GameObject.Find("CameraPos04");
    CamPos05 = GameObject.Find("CameraPos05");
//CAMERA POSITIONS
    //Positions
    endPositions[0] = CamPos00.transform.localPosition;
    endPositions[1] = CamPos01.transform.localPosition;
    endPositions[2] = CamPos02.transform.localPosition;
    endPositions[3] = CamPos03.transform.localPosition;
    endPositions[4] = CamPos04.transform.localPosition;
    endPositions[5] = CamPos05.transform.localPosition;
    //Rotations
    endRotations[0] = CamPos00.transform.localRotation;
    endRotations[1] = CamPos01.transform.localRotation;
    endRotations[2] = CamPos02.transform.localRotation;
    endRotations[3] = CamPos03.transform.localRotation;
    endRotations[4] = CamPos04.transform.localRotation;
    endRotations[5] = CamPos05.transform.localRotation;
    //CAMERA POSITIONS
}//End GameObject Awake





//Called from TargetController when any fast move needs to be needed
public void StopCameraMovement()
{   
    //Must be turned back on or board cam will NEVER
    //Return from this pos.
    CameraMovesActive = 0;
    //STOP COROUTINE
    StopCoroutine("MoveCamera");
}

/// <summary>
/// This always goes to the multiball view, index 0, whatever view was showing before the stop.
/// </summary>
public void ReActivateCameraMovement()
{
    CameraMovesActive = 1;
    // This always moves the camera to the main pose, even outside multiball.
    MoveCamToMultiBallView();
}


//NOTE: USING THE GAME START FUNCTION FIXES ALL MOVEMENT PROBLEMS
//Move camera to multiball view
public void MoveCamToMultiBallView()
{
    //I can use booleans too ok?!
    if (CameraMovesActive == 1)
    {
        // Multiball and main use the same pose, index 0. Only the guard differs: this one ignores
        // MultiBallStatus.
        smooth = SmoothToMain;     
        //Stop the coroutine if this gets called
        //In the middle of one?
        //Shouldn't have to do this.
        StopCoroutine("MoveCamera");
        // String-based StartCoroutine is required so that StopCoroutine("MoveCamera") can stop it.
        // Stopping first keeps two lerps from fighting.
        StartCoroutine("MoveCamera", 0);
    }
}

//Move camera to main view
public void MoveCamToMainPos()
{
//Don't swap to camera view during multiball sessions
    if (MultiBallStatus == 0 && CameraMovesActive == 1)
    {
        smooth = SmoothToMain;     
        //Stop the coroutine if this gets called
        //In the middle of one?
        //Shouldn't have to do this.
        StopCoroutine("MoveCamera");
        StartCoroutine("MoveCamera", 0);
    }
}//End Current Main View

//Move camera to Super Far above the board
public void MoveCamToFarAboveBoard()
{
//Don't swap to camera view during multiball sessions
    if (MultiBallStatus == 0 && CameraMovesActive == 1)
    {
        smooth = SmoothToMain;     
        //Stop the coroutine if this gets called
        //In the middle of one?
        //Shouldn't have to do this.
        StopCoroutine("MoveCamera");
        StartCoroutine("MoveCamera", 3);
    }
}//End Current Main View

//Move camera to plunger position
public void MoveCamToPlungerView()
{
    //Don't swap to camera view during multiball sessions
    if (MultiBallStatus == 0 && CameraMovesActive == 1)
    {
	    // Only this move and the board-top move have their own speed field. All the others use
	    // SmoothToMain.
	    smooth = SmoothToPlunger;
	    StopCoroutine("MoveCamera");
	    StartCoroutine("MoveCamera", 1);
    }
}//End Current.MoveCameraToPlunger

//Move camera to an overhanging position with respect to the board.
public void MoveCamToTopOfBoard()
{
    //Don't swap to camera view during multiball sessions
    if (MultiBallStatus == 0 && CameraMovesActive == 1)
    {
	    smooth = SmoothToBoardTop;
	    StopCoroutine("MoveCamera");
	    StartCoroutine("MoveCamera", 2);
    }
}//End Current.MoveCameraToBoardTop


//Start Game Here (take take a slight pause after this)
public void DelayedGameStart()
{
	//Turn on the game
	MCPDDD.NewGame();
}//End DelayAndStartGame

    //MoveCamera coroutine
    //In: an index
    //Index: 
    //0: Main View & First Game Start & State Reset      
    //Index 1: Plunger view
    //Index 2: End View
    //Index 3: Very High Main
    
    public IEnumerator MoveCamera(int index)
    {
        
        //while we're still moving...
        while ((Camera.main.transform.localPosition - endPositions[index]).sqrMagnitude > 0.0001f)
        {    
            
            // Moves a fraction deltaTime*smooth of the remaining distance each frame. At 60 fps
            // with smooth 2.5 that is about 4%, so the loop ends only at the 0.01 distance
            // threshold. Rotation is not checked and may stop short.
            Camera.main.transform.localPosition = Vector3.Lerp(Camera.main.transform.localPosition, endPositions[index], Time.deltaTime * smooth);        
            Camera.main.transform.localRotation = Quaternion.Lerp(Camera.main.transform.localRotation, endRotations[index], Time.deltaTime * smooth);       
           // Yields once per frame, so the move runs across frames until the position threshold is
           // met.
           yield return null;
        }           
    }//End MoveCamera Coroutine 
	//End Coroutines


//Multi Ball methods to turn off the board view.
//YOU MUST TURN IT BACK ON.  THEN RESET THIS SCRIPT. THANKS.
//DOES NOT DO THAT ON ITS OWN I AM LAZY
//MCPDDD calls MultiBallTurnOn and MultiBallTurnOff.
public void MultiBallTurnOn()
{
    //Enough 0s and 1s does anything really matter anymore?
    //We're all just making binary decisions meaning nothing!
    MultiBallStatus = 1;
    //Break free of our inhibitions and look, it's that moment again
    //Holy shit we are in a multi-ball
    //End everything
    MoveCamToMultiBallView();
}//End MultiBallTurnOn


//Turn this like a switch
public void MultiBallTurnOff()
{
//Save this for the close of the multi ball.
    MultiBallStatus = 0;
}

}

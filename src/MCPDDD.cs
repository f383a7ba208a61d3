using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

/// <summary>
/// Central table controller. It owns the input mode, the ball count, the five pinball slots,
/// multiball state and the game over sequence.
/// </summary>
public class MCPDDD : MonoBehaviour{

//References to other scripts
public DarkModeControllerPELLATORScript DarkModeControllerPELLATORScript;//SuperBall
    
//FIRMAMENT OBJECTS =========================================================
    //New 8/4, moved to MCPDDD because update speed is too important.
    public float InProgress;
    /// <summary>
    /// PauseActive and PauseOn are never read or written in this file.
    /// </summary>
    private int PauseActive;
    //This is static for use in the PinBall script, no copies of MCP needed.
    public static bool MultiBallActive;

    //The values that trigger launching the pinball from the plunger    
    public float PlungerFixedLaunchValue = 500;
    private int PauseOn;


    //The number of balls the player must catch to trigger a multiball.
    public int MultiBallTriggerLevel = 3;
//BALL TIMING METRICS
    //Plunger timing
    private int PlungerIsBeingPulled;
//Ball Counting
    //How many balls are currently in play at any moment?
    public int BallsInPlay;
    //How many balls are allowed into a multi-ball stage?
    public int MaxBallsInPlay = 5;

    //Used if Multiball is called before time allows it's execution.
    public int HasMultiBallBeenCalled;

//MULTIBALL COUNTER
    //How many MULTIBALLS have been called?  Increments with every new multiball.
    //Once it reaches a limit, no new multiballs can be called.
    public int MultiBallCounter;
//LEFT RIGHT ALERNATE
    //This is used as a switch which flips to an ON or an OFF state
    //Each time it is called.  It allows other scripts to react to calls
    //In a set sequence.
    public int LeftRightAlternate;

//GUI VARIABLES
    //These provide the size of various guis in the scene.
    //They are populated on start according to your monitor size..
    //Since I'm still working on Unity's 3D build settings on your device,
    //these might be unstable.
    private int GUISize = 1;

//All Firmament Objects Used
    //Main Character Functions-------------------------------------------------  
    //Behaviors that govern the mode of the game-----------------------------
    //Differnces in this variable = Different Effing Input Responses.
    //Changing this value will change the outcome of the
    //ScriptLevelTouchCode() function in MCPDDD
    public int InputMode = 1;
    //Which scripts do you wish to call to action? In this function?
    public CentralControllerScript CentralControllerScript;//SuperBall
    public GameObject BlackCameraFadeIn;
    public GameFadeInPELLATOR GameFadeInPELLATOR;
    //Special Backgrounds-----------------------------------------------------
    public BGStarfieldControl BGStarfieldControl;//SuperBall
//TARGETS
    //Control Level Input secure element
    private bool ActionButtonFlag = false;
    public TargetControlScript TargetControlScript;//SuperBall
    public CycleTargetScript CycleTargetScript;//SuperBall
    public MovingTargetManagerScriptPELLATOR MovingTargetManagerScriptPELLATOR;
//CORE GAME ELEMENTS-------------------------------------------------------
    //Camera control script
//Pause Object
    public GameObject PauseObject;//Firmament
//civilians (Unity Editor Initialized)
    public GameObject MainCamera;
    //Camera scripts
    public MainCameraPELLATOR MainCameraPELLATOR;
    public LightShowPELLATOR LightShowPELLATOR;//SuperBall
    
    //PinBalls--------------------------------------------------------------
    public GameObject PinBall01;
    public GameObject PinBall02;
    public GameObject PinBall03;
    public GameObject PinBall04;
    public GameObject PinBall05;
    //Flags
    public bool PinBall01Active;
    public bool PinBall02Active;
    public bool PinBall03Active;
    public bool PinBall04Active;
    public bool PinBall05Active;

    //ReSpawnZone
    public GameObject ReSpawnZone;//Firmament
    //HUD objects.  Mine are hard coded in the scene because
    //Placing into the environment makes for better results.
    //RightFlipper
    public GameObject RightFlipper;
    public RightFlipperPELLATOR RightFlipperPELLATOR;
    //LeftFlipper
    public GameObject LeftFlipper;    
    public LeftFlipperPELLATOR LeftFlipperPELLATOR;
//Score Keepers-----------------------------------------------------------
        //Score and Lives
        public GameObject ScoreBoard;
        public ScoreBoardPELLATOR ScoreBoardPELLATOR;
        //Plunger
        public GameObject Plunger;
        public PlungerPELLATOR PlungerPELLATOR;
        //SoundPlayer
        public GameObject SoundPlayer;
        public SoundPlayerPELLATOR SoundPlayerPELLATOR;
        //MusicPlayer
        public GameObject MusicPlayer;
        public MusicPlayerPELLATOR MusicPlayerPELLATOR;
        public CameraShakePELLATOR CameraShakePELLATOR;
//GUI ----------------------------------------------------------------
    Rect LeftFlipperTriggerRect;
    Rect RightFlipperTriggerRect;
    Rect PlungerPullTriggerRect;
    Rect GamePauseTriggerRect;
    private int PlungerPulling;
    
  //Dev Areas
  public GameObject DevBallTransport;

//Starting Script
void Awake(){
    
    // Left zone is the left half of the screen minus 32 pixels of height. On a 960x640 screen it
    // is 480x608 at the origin.
    LeftFlipperTriggerRect = new Rect(0, 0, Screen.width / 2, Screen.height - 32);
    // Right zone is the other half at full height. Both flipper zones together cover the whole
    // width, so every touch lands in one of them.
    RightFlipperTriggerRect = new Rect(Screen.width / 2, 0, Screen.width / 2, Screen.height);
    // The plunger zone is the full width and 7/8 of the height. At 640 high that is 640 - 80 = 560
    // pixels.
    PlungerPullTriggerRect = new Rect(0, 0, Screen.width, (Screen.height - (Screen.height / 8)));
    // The pause square is a fixed 160x160 pixels whatever the screen size. It starts at 7/8 of the
    // width and height/1.6, so at 960x640 it sits at (840, 400).
    GamePauseTriggerRect = new Rect(((Screen.width / 8) * 7), Screen.height / 1.6f, 160, 160);
    // Mode 3 matches neither the flipper nor the plunger branch, so all input except pause is
    // ignored until NewGame switches to plunger mode a second later.
    EnterRestartMode();
    //DEV TESTING AREA
    Invoke("NewGame", 1);
}
    

/// <summary>
/// Fills the references by scene object name. A renamed or missing object makes GetComponent fail
/// here, before any gameplay runs.
/// </summary>
public void SetUpConnections(){    
// This function connects crucial objects to the mcp to ensure all 
    //game elements are up to date when the game starts.
    //Build CentralControlPELLATORScript Connections-------
    //First, call the script up from the CentralController Object, connect MCP to the scriptsConnectionCore
    CentralControllerScript = GameObject.Find ("CentralController").GetComponent<CentralControllerScript>();
    //Give CentralController MCPs,,,,, Connection Core Number
    CentralControllerScript.SetMCPConnection (this.gameObject);
    //Call the Object Reserve Creation Script to build the object pools
    CentralControllerScript.CreateObjectReserves();
     

    //Simple Paths and GameObject connections.
    //civilians------
    //civilians (Unity Editor Initialized)
    MainCamera = GameObject.Find ("Main Camera");
    //Camera scripts
    MainCameraPELLATOR = MainCamera.GetComponent<MainCameraPELLATOR>();
    LightShowPELLATOR = MainCamera.GetComponent<LightShowPELLATOR>();
    
    //PinBalls--------------------------------------------------------------
    PinBall01 = GameObject.Find ("PinBall01");    
    PinBall02 = GameObject.Find ("PinBall02");      
    PinBall03 = GameObject.Find ("PinBall03");       
    PinBall04 = GameObject.Find ("PinBall04");          
    PinBall05 = GameObject.Find ("PinBall05");   
    //BlackCameraFadeIn    
    BlackCameraFadeIn = GameObject.Find ("BlackCameraFadeIn");
    GameFadeInPELLATOR = BlackCameraFadeIn.GetComponent<GameFadeInPELLATOR>();
    //ReSpawnZone    
    ReSpawnZone = GameObject.Find ("ReSpawnZone");   
    //RightFlipper    
    RightFlipper = GameObject.Find ("RightFlipper");
    RightFlipperPELLATOR = RightFlipper.GetComponent<RightFlipperPELLATOR>();
    //LeftFlipper    
    LeftFlipper = GameObject.Find ("LeftFlipper");
    LeftFlipperPELLATOR = LeftFlipper.GetComponent<LeftFlipperPELLATOR>();
    //ScoreBoard    
    ScoreBoard = GameObject.Find ("ScoreBoard");
    ScoreBoardPELLATOR = ScoreBoard.GetComponent<ScoreBoardPELLATOR>();
    //Plunger    
    Plunger = GameObject.Find ("MainPlunger");
    PlungerPELLATOR = Plunger.GetComponent<PlungerPELLATOR>();
    //SoundPlayer    
    SoundPlayer = GameObject.Find ("SoundPlayer");
    SoundPlayerPELLATOR = SoundPlayer.GetComponent<SoundPlayerPELLATOR>();
    //MusicPlayer    
    MusicPlayer = GameObject.Find ("MusicPlayer");
    MusicPlayerPELLATOR = MusicPlayer.GetComponent<MusicPlayerPELLATOR>();
    
    
    //Dev STUFF-----------------
    DevBallTransport = GameObject.Find ("DevBallTransport");

}//End Set Up Connections


    
//Start all Scripts after connecting objects
void Start(){ 
    //Call up level-function
    ScriptLevelTouchCode();
    //Call up connection script
    SetUpConnections();
    //Set the size of the GUI
    if (Screen.width == 960)
    {
        // GUISize is left at its default of 1 for any width other than 960 or 480.
        GUISize = 2;
    }
    else if (Screen.width == 480)
    {
        GUISize = 1;
    }
    //Finally...
    if (GUISize == 2)
    {
        Debug.Log ("We are running on iPhone 4");
    }

}//End Start
//End Start Functions
     
        
     
//Update functions

void Update()
{
    //Generic Code for all Input Schemes
        if (Input.GetButtonDown("Pause"))
        {
            Instantiate (PauseObject, new Vector3(0, 0, 0), transform.rotation);
        }//End Generic Pause
//FLIP BUTTON INPUTS------------------------------------------------------
    //Flipping Mode Code------------------------------
    //Used if the face buttons are occupying this range (Release Era, 1997, 1998, 1999, 3DPinball)
    if(InputMode == 1)
    {
    //Left Flipper Controls----------------
        if (Input.GetButtonDown("LeftFlipper"))
        {
        //Flip Left Flipper
        LeftFlipperPELLATOR.FireLeftFlipper();
        //Play a sound
        SoundPlayerPELLATOR.PlayLeftFlipperClick();
        }

    // The release returns the flipper, so a flipper raised by a touch stays up until its touch ends.
    if (Input.GetButtonUp("LeftFlipper"))
        {
        //Lower Left Flipper
        LeftFlipperPELLATOR.SetFlipperDown();
        }
    
    //Right Flipper Controls----------------------
        if (Input.GetButtonDown("Right Flipper"))
        {
        //Flip Right Flipper
        RightFlipperPELLATOR.FireRightFlipper();
        //Play a sound
        SoundPlayerPELLATOR.PlayRightFlipperClick();
        }

    if (Input.GetButtonUp("Right Flipper"))
        {
        //Lower Right Flipper
        RightFlipperPELLATOR.SetFlipperDown();
        }
        
        //These buttons don't change the state.  I'll have to prevent any behavior from
        //Resulting in button mashing regardless, so having this button there doesn't
        //affect how the game works, it's just for people to mash on.
        
    //Force Ball Reset In Case of Emergency
    

    if(Input.GetKeyDown("t"))
    {
        //It's T for Test :)
        Debug.Log("T Key Pressed");
        //Move PinBall01 to new position
        PinBall01.BroadcastMessage("GoToSleep");
        // The ball is put to sleep before it is moved and its physics restarted afterwards, so it
        // does not carry velocity to the new spot.
        PinBall01.transform.position = DevBallTransport.transform.position;
        PinBall01.BroadcastMessage("DelayedPhysicsCall");
    }
    
    //DevTesting Area------------------
    //Button to start the next mode
    if(Input.GetKeyDown("a"))
    {
        // ActionButtonFlag is only ever false in this file, so the key always advances the mode.
        if(ActionButtonFlag == false)
        {
            //Notify darkmode controller
            DarkModeControllerPELLATORScript.StartNextMode ();
        }
    }//End Dev Testing Area

    }//End Flip Mode Controls-------------------------------        
            
    //These two are in the same code section 
    //Plunger Mode Code----------------------------
        //Used for electronic or mechanical plungers
    if(InputMode == 2)
    {
        // PlungerIsBeingPulled pairs each release with a pull. Without it, a button-up that
        // started in another mode would fire the plunger.
        if (Input.GetButtonDown("Plunger"))
        {
        //I'm pulling the plunger :D
        PlungerPELLATOR.PlungerIsPulling();
        PlungerIsBeingPulled = 1;
        }
    
        // A release only counts after a pull was seen in this mode.
        if (Input.GetButtonUp("Plunger") && PlungerIsBeingPulled == 1)
        {
        //I'm releasing the plunger yow!
        //I'm LETTING "GO", WAO!
        //EL PLUNGER DIABLO! EL PLUNGERO! IT'S PLUNGER OPERATION PLUTO!
        PlungerPELLATOR.PlungerIsReleased();
        PlungerIsBeingPulled = 0;
        SoundPlayerPELLATOR.PlayPlungerPull();
        }    
    }
//END FLIP BUTTON INPUTS

    //Touch input is read every frame, after the buttons have lowered the flippers.
    ScriptLevelTouchCode();
}//End Update
//End Update Functions




//Setting Up Touch Inputs
public void ScriptLevelTouchCode(){
        //Code previously in ScriptLevelControl goes here.  
        //Lots of conditional statements are paired with input responses
        //Any response I need to make needs to detect the current state
        //Of the game before passing the input response off.
        
    //How to ACTUALLY TAKE INPUT.
    for (int I = 0; I < Input.touchCount; I++)
    {
        // Each touch is handled independently, so a press can fire both the pause and a flipper,
        // and touches on the two halves work the flippers separately.
        Touch myTouch = Input.GetTouch(I);
        if (Input.GetTouch(I).phase == TouchPhase.Began)
        {
        //The presence of Rect allows me to take two dimensional inputs like touch
        //Since a "touch" is count when a finger is element physical contact with a touch sensor
        
//GAME PAUSE INPUT
//How to make a rectangle that will intake specific kinds of touch.
        //If the rect called GamePauseTriggerRect contains a touch point
        if(GamePauseTriggerRect.Contains(myTouch.position))
            {
        //The pause button has to work regardless of Mode.
        Instantiate (PauseObject, new Vector3(0, 0, 0), transform.rotation);
            }
//END GAME PAUSE INPUT


//FLIP MODE Input
    
        if(InputMode == 1)
        {
        //Input stack for Left Flipper
        if (LeftFlipperTriggerRect.Contains(myTouch.position))
        {            
            // A touch that begins in the left half fires the left flipper. A touch that begins in
            // the pause square also fires a flipper.
            LeftFlipperPELLATOR.FireLeftFlipper();
            //Play a sound
            SoundPlayerPELLATOR.PlayLeftFlipperClick();
        }
        //Input Stack for Right Flipper
        if(RightFlipperTriggerRect.Contains(myTouch.position))
        {
            RightFlipperPELLATOR.FireRightFlipper();
            //Play a sound
            SoundPlayerPELLATOR.PlayRightFlipperClick();
        }    
        }//End Flip mode Input
//END FLIP MODE INPUT

//PLUNGER MODE INPUT
        if(InputMode == 2)
        {
        // Any begin in the zone pulls, and PlungerPulling pairs it with the release. Any end in
        // the zone releases too.
        if(PlungerPullTriggerRect.Contains(myTouch.position))
        {
        PlungerPELLATOR.PlungerIsPulling();
        PlungerPulling = 1;
        }
        } 
//END PLUNGER MODE INPUT


        }//End Touch Detect
            //This doesn't contain an else.
            //It's not part of the below statement.
        //Touch Release Inputs
        //The following is a condition
        if(Input.GetTouch(I).phase == TouchPhase.Ended || Input.GetTouch(I).phase == TouchPhase.Canceled)
        //That should draw from the current touch release event met above.
        {
//FLIP MODE INPUT
    
        if(InputMode == 1)
        {
        //Input stack for Right Flipper
        if (RightFlipperTriggerRect.Contains(myTouch.position))
        {            
            // Release uses the touch's end position. A finger that slides across the halves lowers
            // the flipper on the side where it lifts, which may not be the one it raised.
            RightFlipperPELLATOR.SetFlipperDown();
        }
        //Input Stack for Left Flipper
        if(LeftFlipperTriggerRect.Contains(myTouch.position))
        {
            LeftFlipperPELLATOR.SetFlipperDown();
        } 
        }//End Flip mode Input
//END FLIP MODE INPUT           

//PLUNGER MODE INPUT
        if(InputMode == 2)
        {
        if(PlungerPullTriggerRect.Contains(myTouch.position) || PlungerPulling == 1)
        {
        // A touch that began in the zone releases the plunger wherever it ends.
        PlungerPulling = 0;
        PlungerPELLATOR.PlungerIsReleased();
        SoundPlayerPELLATOR.PlayPlungerPull();
        }
        } 
//END PLUNGER MODE INPUT

        //End if(touch == faded)
        }

    //Close for loop for touchcount
    }

}//End Script Level Touch Code


//Mode Restart Parameters

//Plunger Mode
public void EnterPlungerMode()
{
    //For when the ball is lost, the second ball is added, or
    //Data is lost and the game has crashed.
    //Force lower flippers.
    LeftFlipperPELLATOR.SetFlipperDown();
    // The flippers are forced down before the mode changes, so none stays raised into the launch.
    RightFlipperPELLATOR.SetFlipperDown();
    // The flippers return only when BallIsInPlay sets mode 1 after launch.
    InputMode = 2;  
}//End Plunger Mode Entry  


//End of Game Mode.
public void EnterRestartMode()
{
    
    // Mode 3 disables every flipper and plunger input path in Update and in the touch code.
    InputMode = 3;
}//End Restart Mode Entry


//END Mode Restart Parameters
    




//MAIN GAMEPLAY FUNCTIONS----------------------------------------------------------


//Start a new game
public void NewGame()
{
    // The target scripts are reset first, before the score and the ball.
    MovingTargetManagerScriptPELLATOR.NewGame();
    // The coroutine runs on TargetControlScript, so it keeps going if this object stops its own
    // coroutines.
    TargetControlScript.StartCoroutine(TargetControlScript.NewGame());   
    //Reset Game Metrics
    //Set InProgress to be on (used by other scripts)  
    InProgress = 1;  
    //This controls when or if a multiball can be called.
    //Must be reset after ball is lost.
    HasMultiBallBeenCalled = 0;
    
    //Move the camera to the plunger
    MainCameraPELLATOR.MoveCamToPlungerView();
    //Reset Score
    ScoreBoardPELLATOR.NewGame();
    //Increment lives to account for a Death at start
    ScoreBoardPELLATOR.AddToCount( 2 );
    //Play the sound that the game starts.  BOO!BOO!
    SoundPlayerPELLATOR.PlayGameStartsSound();
    
    //Ball Control Data
    BallsInPlay = 1;
    // The ball is activated before it is moved and reset, so the PhysicsReset message reaches an
    // active object.
    PinBall01.SetActive(true);//Turn the ball on.
    PinBall01.transform.position = ReSpawnZone.transform.position;
    PinBall01Active = true;
    // The player must launch with the plunger before the flippers respond.
    EnterPlungerMode();
    PinBall01.BroadcastMessage("PhysicsReset");//Call back and reset the pin ball just to make 100% sure.
    //Music
    //How is she flowin'?  YEAH!
    MusicPlayerPELLATOR.PlaySong01();
}//End NewGame-------------------------------------------------


//Call this when the ball has been launched
public void BallIsInPlay()
{
//This function is called from the MainPlunger when you release the
//Pull plunger.
    //Set the GUI State
    InputMode = 1;
    //Enable flippers under player control
    RightFlipperPELLATOR.FlipperOn();
    // Called from the plunger on release. It is the only place here that returns to mode 1.
    LeftFlipperPELLATOR.FlipperOn();

}//End BallIsInPlay----------------------------------------------------------------
    


//Very Important
public void BallIsLost()
{
        //Play the sound
        SoundPlayerPELLATOR.PlayBallIsLost();
        //Change Background Color.
        BGStarfieldControl.ShowNextColor();
    //Check to see how many balls are in the game.
    if( BallsInPlay == 1 ){
    
        //Tell that the ball is gone
        TargetControlScript.StartCoroutine(TargetControlScript.BallIsLostLightShow());
        // The count is set to 0 before the lives are checked. On a continue it goes back to 1
        // below, and on game over it stays at 0.
        BallsInPlay = 0;
    
        //Take an extra life away from the player, call it's value here.
        int LifeCount = ScoreBoardPELLATOR.Lives;
        
        //Turn off lane flashing.
        ScoreBoardPELLATOR.DisableFlashing();   
        //Check lives. Are all lives spent?
        if (LifeCount > 0){
        //End the current mode
        DarkModeControllerPELLATORScript.EndCurrentModeIfOn();

        //Lower the flippers
        LeftFlipperPELLATOR.KillFlipper();
        // The life is taken after the respawn is queued. Lives is read before that decrement, so 1
        // life left continues the game and leaves 0.
        RightFlipperPELLATOR.KillFlipper();
        //Enter plunger mode.
        EnterPlungerMode();
        
        //Move the camera back to the plunger view.
        MainCameraPELLATOR.MoveCamToPlungerView();
        //Take the life away
        ScoreBoardPELLATOR.AddToCount(-1);
        
        
        //Activate ball
        
        //Move it to respawn area
        
        //Turn on it's collider
        
        //Reset its physics
        
        //Set it's flags to ACTIVE
        
        //The ball is ALIVE, and it's WAKKA-WAKKA TIME!
        PinBall01.SetActive (true);                //How many more times must I tell you that the pinball specifically the ball in the table called PinBall01 is turned off?
        // Repeats the line above. It has no extra effect.
        PinBall01.SetActive(true);                //How many more times must I tell you that the pinball specifically the ball in the table called PinBall01 is turned off?
        // The slot is flagged active so ActivateMultiBall will not reuse PinBall01.
        PinBall01Active = true;                //Make note that PinBall01 is active.  This will affect how the code 
                                                //Sends commands to this pinball.  Yes, I want more than one pinball.  Don't ask why.           
        //Move the pinball to the respawn point
        PinBall01.transform.position = ReSpawnZone.transform.position;
        
        //Set the ball in play flags to not losing
        BallsInPlay = 1;
        //Reset the physics
        PinBall01.BroadcastMessage("PhysicsReset");
        }//End LifeCountisAlive check
        
        
        //Check and see if the lives still exist.
        if (LifeCount < 1){
        //Oh look!  GameOver!  Do you maybe want to see how you placed in the scoreboard?
        //What are you today?  A winner or a loser?  Tragically...every single person whoever lived
        //Dies and loses.  Does that mean that no-one wins?  Only those who realize that and do awesome
        //things with their lives will succeed?  OR do those people also die and lose forever?
        //What about the people who do dumb stuff and somehow luck out?  You'll never know.
        //Once you die, it's all up to like one or two people in the world who actually figured out how
        //To deal with that and you know what's REALLY numinous?  THOSE PEOPLE ARE NOT EVEN ON THIS PLANETINUSI!
        ////View last visible parts of Scene
            MainCameraPELLATOR.MoveCamToMainPos();
            //Game over MF!  GAME OVER!
            GameOver();  
        }
        
    //ELSE: BallsInPlay > 1 if this is true
    } else if( BallsInPlay > 1 ){
    //Remove one ball from play.
    BallsInPlay--;
        //If its now equal to 1
        if(BallsInPlay == 1)
        {
        //Exit multiball mode
        //Change the multiball state
        MultiBallActive = false;
        //Allow scripts to look for another MB by resetting this
        HasMultiBallBeenCalled = 0;
        //Move the camera back to the normal view.
        MainCameraPELLATOR.MultiBallTurnOff();
        }
        //Else do nothing because there's still another ball floating around!
        
    }
}//End BallIsLost

//Called from CenterRamp, adds a new ball to the gameplay field.
public void ActivateMultiBall(Vector3 SpawnPoint)
{
    //Change Background Color towards green.
    BGStarfieldControl.ShowNextColor();    
        // Strict greater-than caps the total at MaxBallsInPlay. With 5 and 4 in play, one more
        // ball is allowed. At 5 the request is dropped with no queueing, though the background
        // still changes.
        if(MaxBallsInPlay >  BallsInPlay)
        {

        //Move camera on start to zoom out a little.
        MainCameraPELLATOR.MultiBallTurnOn();
        //Tell agents it's on
        MultiBallActive = true;
        //Create and activate balls.  One at a time.
        //if ball 1 is inactive
        if (PinBall01Active == false)
        {
        // Only the first free slot is filled per call, so each call adds at most one ball. If all
        // five slots are flagged active, nothing is added even under the cap.
        BallsInPlay++;        
        //set the ball in play flags to not losing
        PinBall01.SetActive(true);
        PinBall01.transform.position = SpawnPoint;
        //Reset the physics
        PinBall01.BroadcastMessage("PhysicsReset");
        //Mark the ball as being in play.
        PinBall01Active = true;   
        }//End PinBall01Active Check
        //If ball 2 is inactive
        //If turned on, we skip to the next one.
        else if (PinBall02Active == false)
        {
        BallsInPlay++;        
        //set the ball in play flags to not losing
        PinBall02.SetActive(true);
        PinBall02.transform.position = SpawnPoint;
        //Reset the physics
        PinBall02.BroadcastMessage("PhysicsReset");
        //Mark the ball as being in play.
        PinBall02Active = true;           
        }//End PinBall02Active Check
        //if ball 3 is inactive
        else if (PinBall03Active == false)
        {
        BallsInPlay++;        
        //set the ball in play flags to not losing
        PinBall03.SetActive(true);
        PinBall03.transform.position = SpawnPoint;
        //Reset the physics
        PinBall03.BroadcastMessage("PhysicsReset");
        //Mark the ball as being in play.
        PinBall03Active = true;           
        }//End PinBall03Active Check
        //if ball 4 is inactive
        else if (PinBall04Active == false)
        {
        BallsInPlay++;        
        //set the ball in play flags to not losing
        PinBall04.SetActive(true);
        PinBall04.transform.position = SpawnPoint;
        //Reset the physics
        PinBall04.BroadcastMessage("PhysicsReset");
        //Mark the ball as being in play.
        PinBall04Active = true;           
        }//End PinBall04Active Check
        //if ball 5 is inactive        
        else if (PinBall05Active == false)
        {
        BallsInPlay++;        
        //set the ball in play flags to not losing
        PinBall05.SetActive(true);
        PinBall05.transform.position = SpawnPoint;
        //Reset the physics
        PinBall05.BroadcastMessage("PhysicsReset");
        //Mark the ball as being in play.
        PinBall05Active = true;           
        }//End PinBall05Active Check
        //Don't start more than MaxBallsInPlay balls.
        //Else Do Nothing and let it time out.  I think this is the
        //"trick thrower" design choice that will give people a reason to pay atention.
        }//End BallsInPlay Check

}//End ActivateMultiBall

//Allow balls to check in with MCP in case of lost pinballs.
public void PinBallDeathReport(int PinBallIDNumber)
{
    // IDs outside 1 to 5 are ignored. This only clears the slot flag and never changes
    // BallsInPlay.
    switch(PinBallIDNumber)
    {
    case 1:
    PinBall01Active = false;
    break;
    case 2:
    PinBall02Active = false;
    break;
    case 3:
    PinBall03Active = false;
    break;
    case 4:
    PinBall04Active = false;
    break;
    case 5:
    PinBall05Active = false;
    break;
    }

}//End PinBallDeathReport

//End Game---------------------------------------
public void GameOver()
{
    //Tell moving targets
    MovingTargetManagerScriptPELLATOR.GameOver();

    //Set InProgress Flag
    InProgress = 0;
    //Put both flippers down
    LeftFlipperPELLATOR.KillFlipper();
    // The flippers are killed before they are lowered, so the player cannot raise them again
    // during the fade.
    RightFlipperPELLATOR.KillFlipper();
    //Lower Flippers
    LeftFlipperPELLATOR.SetFlipperDown();
    RightFlipperPELLATOR.SetFlipperDown();
    
    
    //Bring targets up if required.
    CycleTargetScript.GameOver();
    
    
    //Flash the GameOverLight
    ScoreBoardPELLATOR.GameOverDisplay();
    // This has no effect while MultiBallStatus is still 1.
    MainCameraPELLATOR.MoveCamToFarAboveBoard();
    
    //End the current mode and the music before jumping scenes.   
    DarkModeControllerPELLATORScript.EndCurrentModeIfOn();
    MusicPlayerPELLATOR.StopPlayBack();
    
    // The fade object must be active before FadeToBlack is called on it.
    BlackCameraFadeIn.SetActive (true);
    SoundPlayerPELLATOR.PlayGameOverSound();
    GameFadeInPELLATOR.FadeToBlack(2);
    // This delay matches the 2 passed to FadeToBlack, so the scene loads once the screen is black.
    Invoke("GoToGameOverScreen", 2);
}//End GameOver
        
//Go to High Scores Screen
public void GoToGameOverScreen()
{
    // The scene must be in the build settings under this exact name.
    SceneManager.LoadScene("HighScoresPELLATOR");
}//End GoToGameOverScreen
    

//Host a question
public int HowManyBallsInPlay()
{
    return BallsInPlay;
}//End HowManyBallsInPlay     

}//End MCPDDD

/*
 * Drives the playfield's lane, bumper, rabbit and drop-target logic: other scripts report hits by
 * number to ReportTargetTrigger or DropTargetIsHit, which add score, play sounds, spawn effects
 * through CentralControllerScript and start light coroutines. Lights are addressed by index into
 * LightLocations, and LightStatus remembers which of lanes 1–15 are lit (1) or unlit (0), so lane
 * groups can be counted toward a 5000 award and redrawn after light shows. Dark mode, set by
 * StartDarkMode and EndDarkMode, blocks the top-row and right-side lane groups and backs up the
 * right side's state. Awake must run before any hit is reported, because it fills the index tables
 * every handler uses.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class TargetControlScript : MonoBehaviour {
	
	/// <summary>
	/// Sized 24 so indices 1–23 match the assignments in Awake; slot 0 stays null. For 1–15 the
	/// index equals the trigger number passed to ReportTargetTrigger, but from 16 up trigger
	/// numbers and light indices differ (trigger 19 bursts light 21, for example).
	/// </summary>
	List<LightDisplayScriptPELLATOR> LightLocations = new List<LightDisplayScriptPELLATOR>(new LightDisplayScriptPELLATOR [24]);	
	/// <summary>
	/// Per-light lit flag, 1 lit and 0 unlit, read only for indices 1–15; the flash coroutines
	/// write it when they finish, so a status can change up to about 0.6 s after the hit that
	/// started the flash.
	/// </summary>
	List<int> LightStatus = new List<int>(new int [24]);
	/// <summary>
	/// Backup of statuses 6, 7, 14 and 15, in that order, taken when dark mode starts and copied
	/// back when it ends.
	/// </summary>
	List<int> LightStateForRightSideBU = new List<int>(new int [4]);
	
	/// <summary>
	/// Static, so shared by every instance; filled in Awake at indices 1–15, with index 0 left as
	/// the zero vector. The top-row and right-side handlers use these as effect positions.
	/// </summary>
	public static List<Vector3> TriggerLocations = new List<Vector3>(new Vector3[16]);
	
	bool BallSaveActive;
	
	bool DarkModeActive;
	public DarkModeControllerPELLATORScript DarkModeControllerPELLATORScript;
	public BGStarfieldControl BGStarfieldControl;
	public CycleTargetScript CycleTargetScript;
	public CameraShakePELLATOR CameraShakePELLATOR;
	
	/// <summary>
	/// Shared loop counter for the loops below; none of those loops yields inside its body, so one
	/// loop never sees another's value partway through.
	/// </summary>
	int i;
	
	/// <summary>
	/// Counts rabbit hits from 0 to 4; at 4 further hits are ignored until RabbitIsHit resets it
	/// after its 2 s delay.
	/// </summary>
	int RabbitHitCount;
	public GameObject DropTargetD;
	public GameObject DropTargetE;
	public GameObject DropTargetM;
	public GameObject DropTargetO;
	public GameObject DropTargetN;
	public GameObject DropTargetS;
	/// <summary>
	/// Drop-target hits since the last reset; zeroed only when ResetAllDropTargets resumes after
	/// its 0.5 s wait.
	/// </summary>
	int DropTargetsHit;
	
	public GameObject LowLeftInnerLaneTrigger;
	public GameObject LowLeftOuterLaneTrigger;
	public GameObject LowRightInnerLaneTrigger;
	public GameObject LowRightOuterLaneTrigger;
	public GameObject MidLeftLaneTrigger;
	public GameObject MidRightInnerLaneTrigger;
	public GameObject MidRightOuterLaneTrigger;
	public GameObject TopLane1Trigger;
	public GameObject TopLane2Trigger;
	public GameObject TopLane3Trigger;
	public GameObject TopLane4Trigger;
	public GameObject TopLeftMegaLaneEntryTrigger;
	public GameObject UpLeftOuterLaneTrigger;
	public GameObject UpRightInnerLaneTrigger;
	public GameObject UpRightOuterLaneTrigger;
	
	public LightDisplayScriptPELLATOR LowLeftInnerLaneLight;
	public LightDisplayScriptPELLATOR LowLeftOuterLaneLight;
	public LightDisplayScriptPELLATOR LowRightInnerLaneLight;
	public LightDisplayScriptPELLATOR LowRightOuterLaneLight;
	public LightDisplayScriptPELLATOR MidLeftLaneLight;
	public LightDisplayScriptPELLATOR MidRightInnerLaneLight;
	public LightDisplayScriptPELLATOR MidRightOuterLaneLight;
	public LightDisplayScriptPELLATOR TopLane1Light;
	public LightDisplayScriptPELLATOR TopLane2Light;
	public LightDisplayScriptPELLATOR TopLane3Light;
	public LightDisplayScriptPELLATOR TopLane4Light;
	public LightDisplayScriptPELLATOR TopLeftMegaLaneEntryLight;
	public LightDisplayScriptPELLATOR UpLeftOuterLaneLight;
	public LightDisplayScriptPELLATOR UpRightInnerLaneLight;
	public LightDisplayScriptPELLATOR UpRightOuterLaneLight;
	public LightDisplayScriptPELLATOR UpLeftCircBumpBottomRing;
	public LightDisplayScriptPELLATOR UpLeftCircBumpTopRing;
	public LightDisplayScriptPELLATOR UpRightCircBumpBottomRing;
	public LightDisplayScriptPELLATOR UpRightCircBumpTopRing;
	public LightDisplayScriptPELLATOR RabbitUnderHatLight;
	public LightDisplayScriptPELLATOR LeftLowGuideLight;
	public LightDisplayScriptPELLATOR RightLowGuideLight;
	public LightDisplayScriptPELLATOR LeftMidGuideLight;
	
	public CentralControllerScript CentralControllerScript;
	
	public ScoreBoardPELLATOR ScoreBoardPELLATOR;
	
	public MCPDDD MCPDDD;
	
	/// <summary>
	/// Toggle used by FlashRabbitRings to alternate between the off frame and the current stage
	/// frame.
	/// </summary>
	bool RabbitRingsVisible = true;
	public RabbitInHatScript RabbitInHatScript;
	public Transform RabbitWandTip;
	
	public SoundPlayerPELLATOR SoundPlayerPELLATOR;
	
	
	
	/// <summary>
	/// Builds the two index tables from the inspector references, then puts lights 16–23 into their
	/// resting frames; a reference left unassigned makes this fail and leaves the tables
	/// incomplete.
	/// </summary>
	void  Awake (){
		
		TriggerLocations [1] = LowLeftInnerLaneTrigger.transform.position;
		TriggerLocations [2] = LowLeftOuterLaneTrigger.transform.position;
		TriggerLocations [3] = LowRightInnerLaneTrigger.transform.position;
		TriggerLocations [4] = LowRightOuterLaneTrigger.transform.position;
		TriggerLocations [5] = MidLeftLaneTrigger.transform.position;
		TriggerLocations [6] = MidRightInnerLaneTrigger.transform.position;
		TriggerLocations [7] = MidRightOuterLaneTrigger.transform.position;
		TriggerLocations [8] = TopLane1Trigger.transform.position;
		TriggerLocations [9] = TopLane2Trigger.transform.position;
		TriggerLocations [10] = TopLane3Trigger.transform.position;
		TriggerLocations [11] = TopLane4Trigger.transform.position;
		TriggerLocations [12] = TopLeftMegaLaneEntryTrigger.transform.position;
		TriggerLocations [13] = UpLeftOuterLaneTrigger.transform.position;
		TriggerLocations [14] = UpRightInnerLaneTrigger.transform.position;
		TriggerLocations [15] = UpRightOuterLaneTrigger.transform.position;
		
		LightLocations [1] = LowLeftInnerLaneLight;
		LightLocations [2] = LowLeftOuterLaneLight;
		LightLocations [3] = LowRightInnerLaneLight;
		LightLocations [4] = LowRightOuterLaneLight;
		LightLocations [5] = MidLeftLaneLight;
		LightLocations [6] = MidRightInnerLaneLight;
		LightLocations [7] = MidRightOuterLaneLight;
		LightLocations [8] = TopLane1Light;
		LightLocations [9] = TopLane2Light;
		LightLocations [10] = TopLane3Light;
		LightLocations [11] = TopLane4Light;
		LightLocations [12] = TopLeftMegaLaneEntryLight;
		LightLocations [13] = UpLeftOuterLaneLight;
		LightLocations [14] = UpRightInnerLaneLight;
		LightLocations [15] = UpRightOuterLaneLight;
		LightLocations [16] = UpLeftCircBumpBottomRing;
		LightLocations [17] = UpLeftCircBumpTopRing;
		LightLocations [18] = UpRightCircBumpBottomRing;
		LightLocations [19] = UpRightCircBumpTopRing;
		LightLocations [20] = RabbitUnderHatLight;
		LightLocations [21] = LeftLowGuideLight;
		LightLocations [22] = RightLowGuideLight;
		LightLocations [23] = LeftMidGuideLight;
		
		for(i=1; i < 16; i++) 
		{
			LightStatus [i] = 0;
		}
		
		TurnOffBigLights();
		
	}//end of Awake
	
	
	/// <summary>
	/// Sets the flag that makes TopRowLightHit and RightSideLightHit ignore hits, and blanks the
	/// right-side lanes after saving their state.
	/// </summary>
	public void  StartDarkMode (){
		
		DarkModeActive = true;
		DeactivateRightSideLights();
		
	}//end of StartDarkMode
	
	
	public void  EndDarkMode (){
		
		DarkModeActive = false;
		// The restore reads the backup taken at StartDarkMode; without a prior StartDarkMode it
		// copies whatever the backup holds, all zeros at first.
		RestoreActivatedRightSideLights();
		
	}//end of EndDarkMode
	
	
	
	
	//this function is called when a new game starts
	public IEnumerator  NewGame (){
		
		//This resets the drop target lighting and texting changes
		StartCoroutine(ResetAllDropTargets());
		
		// Blinks all fifteen lane lights off, on and off in 0.5 s steps, then returns them to
		// individual control and clears every lane status before the ball catch relights lanes 2
		// and 4.
		AllOff ();
		yield return new WaitForSeconds(0.5f);
		AllOn ();
		yield return new WaitForSeconds(0.5f);
		AllOff ();
		
		EnableIndividualControl ();
		
		for(i=1; i < 16; i++)
		{
			LightStatus [i] = 0;
		}
	
		// Runs after the statuses are zeroed, so its FlashLightLeaveOn coroutines leave lights 2
		// and 4 as the only lit lanes about 0.4 s later.
		ActivateBallCatch ();
	}
	
	
	
	
	
	
	//these functions controls Ball Catch Activation	
	public void   ActivateBallCatch (){
		
		// Read by trigger cases 2 and 4, which spend the ball catch only while this is true.
		BallSaveActive = true;
		
		// BroadcastMessage calls the named method on every script on each outer-lane trigger
		// object and its children; lights 2 and 4 belong to those same two lanes.
		LowLeftOuterLaneTrigger.BroadcastMessage("ActivateBallCatch");
		LowRightOuterLaneTrigger.BroadcastMessage("ActivateBallCatch");
		
		//each of the BallCatchFlashers are brought online
		StartCoroutine(FlashLightLeaveOn(2,0.2f));
		StartCoroutine(FlashLightLeaveOn(4,0.2f));
		
	}//end of ActivateBallCatch
	
	public void   DeActivateBallCatch (){
		
		BallSaveActive = false;
		
		LowLeftOuterLaneTrigger.BroadcastMessage("DeactivateBallCatch");
		LowRightOuterLaneTrigger.BroadcastMessage("DeactivateBallCatch");
		
		//each of the BallCatchFlashers are burned out
		StartCoroutine(FlashLightLeaveOff(2,0.2f));
		StartCoroutine(FlashLightLeaveOff(4,0.2f));
		
		
	}//end of DeActivateBallCatch
	
	
	
	//This function is called when all balls are gone.
	public void  GameOver (){
		
		// Only forces lanes 1–15 off; statuses and drop targets stay as they are until NewGame
		// resets them.
		AllOff ();
		
		
	}//end of GameOver
	
	
	
	
	
	
	
	//These control the "burst" targets that don't change until they are hit
	
	public void  TurnOffBigLights (){
		
		
		// Lights 16–23 are not lanes and are driven only by frame number; 17 and 19 rest on frame
		// 32, the frame CircSingleFlashLeaveOff ends on, and the others on 33, the frame the ring
		// and burst flashes end on.
		LightLocations [20].DisplayFrame (33);
	
	  	LightLocations [21].DisplayFrame (33);
		
		LightLocations [22].DisplayFrame (33);
		
		LightLocations [23].DisplayFrame (33);
	
		LightLocations [18].DisplayFrame (33);
		
		LightLocations [16].DisplayFrame (33);
		
		LightLocations [19].DisplayFrame (32);
		
		LightLocations [17].DisplayFrame (32);

		
	}//end of TurnOffBigLights
	
	
	


//this function lights all of the lights from 1 to 15
public void  AllOn (){
	
	// Uses the override calls rather than DisplayFrame; NewGame and BallIsLostLightShow follow
	// their AllOn/AllOff sequences with EnableIndividualControl.
	for(i=1; i < 16; i++) 
	{
		LightLocations [i].LightOnOverRide ();
	}

}//end of All On



//this function turns off all of the lights from 1 to 15
public void  AllOff (){
	
	for(i=1; i < 16; i++) 
	{
		LightLocations [i].LightOffOverRide ();
	}

}//end of All Off

public void  EnableIndividualControl (){
	
		for(i=1; i < 16; i++)
	{
		
		LightLocations [i].EnableIndependantAction ();
		
	}//end of for
	

}//end of EnableIndividualControl


/// <summary>
/// Redraws lanes 1–15 from LightStatus, frame 28 for lit and 27 for unlit; any other status value
/// leaves that light as it is.
/// </summary>
public void  RestoreLightsStatus (){
	
	for(i=1; i < 16; i++) 
	{
	
		if(LightStatus[i] == 1)
		{
			LightLocations[i].DisplayFrame(28);
		}
		
		else if(LightStatus[i] == 0)
		{
			LightLocations[i].DisplayFrame(27);
		}
		
	}//end of for
}//end of RestoreLightsStatus


//this function listens for the each target trigger and makes them happen
public void  ReportTargetTrigger (int IncomingTriggerNumber){

// Dispatches on the trigger number; numbers outside 1–22 do nothing. Lanes 6, 7, 14, 15 and 8–11
// go to the group handlers, 16–22 drive bumpers, the rabbit and guide lights, and the other lanes
// score and flash directly.
switch(IncomingTriggerNumber)
		{
	

	
	
	
case 1:
		
		// Single lanes spawn effect 6 at a fixed world position, while the group handlers use
		// TriggerLocations.
		CentralControllerScript.CreateMultiEffect(new Vector3(-0.1831383f,-0.006315273f,-0.2377015f),transform.rotation,6);
		
		SoundPlayerPELLATOR.LowLeftInnerLaneHit();
		ScoreBoardPELLATOR.AddToScore(150);
		StartCoroutine(FlashLightLeaveOff(IncomingTriggerNumber,0.2f));
		
		break;
	
	
case 2:
		
		ScoreBoardPELLATOR.AddToScore(150);
		
		// The 150 points are always awarded; spending a live ball catch goes through
		// DeActivateBallCatch, which turns off both outer lanes, not just this one.
		if(BallSaveActive == true)
		{
			CentralControllerScript.CreateMultiEffect(new Vector3(-0.2319122f,-0.005052136f,-0.2231456f),transform.rotation,6);
			DeActivateBallCatch();
			StartCoroutine(FlashLightLeaveOff(IncomingTriggerNumber,0.2f));
		}
		
		break;
	
case 3:
		
		CentralControllerScript.CreateMultiEffect(new Vector3(0.2353081f,-0.007030235f,-0.2387292f),transform.rotation,6);
		
		SoundPlayerPELLATOR.LowRightInnerLaneHit();
		ScoreBoardPELLATOR.AddToScore(150);
		StartCoroutine(FlashLightLeaveOff(IncomingTriggerNumber,0.2f));
		
		break;
	
	
	
case 4:
		
		ScoreBoardPELLATOR.AddToScore(150);
		
		if(BallSaveActive == true)
		{
			CentralControllerScript.CreateMultiEffect(new Vector3(0.2801865f,-0.001004778f,-0.2039893f),transform.rotation,6);
		
			DeActivateBallCatch();
			StartCoroutine(FlashLightLeaveOff(IncomingTriggerNumber,0.2f));
		}
		
		break;
	
	
case 5:
		
		ScoreBoardPELLATOR.AddToScore(100);
		CentralControllerScript.CreateMultiEffect(new Vector3(-0.231911f,0.01495384f,0.002820637f),transform.rotation,6);
		
		SoundPlayerPELLATOR.MidLeftLaneHit();
		
		StartCoroutine(FlashLightLeaveOff(IncomingTriggerNumber,0.2f));
		
		CycleTargetScript.RunRoutine();
		
		BGStarfieldControl.ShowNextColor();
		
		
		break;
	
	
	
	
case 6:
	
		RightSideLightHit(IncomingTriggerNumber);
		
		break;

	

case 7:
		
		RightSideLightHit(IncomingTriggerNumber);
		
		break;
	
	
	
case 8:
	
		TopRowLightHit(IncomingTriggerNumber);

		break;
	
	
case 9:
	
		TopRowLightHit(IncomingTriggerNumber);	
	
		break;
		
		
		
case 10:
	
		TopRowLightHit(IncomingTriggerNumber);	
	break;	
	
	
	
case 11:
	
		TopRowLightHit(IncomingTriggerNumber);	
	break;	
	
	
	
	
	
	
	
case 12:
	
	
		ScoreBoardPELLATOR.AddToScore(150);
		CentralControllerScript.CreateMultiEffect(new Vector3(-0.07932226f,0.06126732f,0.5254908f),transform.rotation,6);
		
		SoundPlayerPELLATOR.TopLeftMegaLaneEntry();
		
		StartCoroutine(FlashLightLeaveOff(IncomingTriggerNumber,0.2f));
	
		break;
	
case 13:
	
		ScoreBoardPELLATOR.AddToScore(150);
		CentralControllerScript.CreateMultiEffect(new Vector3(-0.2298583f,0.04224443f,0.3035626f),transform.rotation,6);
		
		SoundPlayerPELLATOR.UpLeftOuterLaneEntry();
		
		StartCoroutine(FlashLightLeaveOff(IncomingTriggerNumber,0.2f));
	
		break;
	
		
	
	
case 14:
	
		RightSideLightHit(IncomingTriggerNumber);
		
		break;

	
	
	
	
case 15:
	
		RightSideLightHit(IncomingTriggerNumber);
		
		break;
	
		
		
		
		
		
		
	
	
case 16:
	
		ScoreBoardPELLATOR.AddToScore(50);
		
		// Bumper trigger 16 flashes ring lights 16 and 17, and trigger 17 flashes 18 and 19.
		CentralControllerScript.CreateMultiEffectLarge(new Vector3(-0.01208566f,0.07863619f,0.3033544f),transform.rotation,6);
		
		SoundPlayerPELLATOR.PlayCycledBell();
		
		StartCoroutine(FlashLightRingLeaveOff(16,0.2f));
		StartCoroutine(CircSingleFlashLeaveOff(17,0.2f));
		
		break;
	
	
	
case 17:
	
		ScoreBoardPELLATOR.AddToScore(50);
		
		CentralControllerScript.CreateMultiEffectLarge(new Vector3(0.1230327f,0.069867f,0.2031221f),transform.rotation,6);
		
		SoundPlayerPELLATOR.PlayCycledBell();
		
		StartCoroutine(FlashLightRingLeaveOff(18,0.2f));
		StartCoroutine(CircSingleFlashLeaveOff(19,0.2f));

		break;
	
	
	
case 18:
		
		// Runs as a coroutine because the fourth hit waits 2 s before putting the rabbit back to
		// sleep.
		StartCoroutine(RabbitIsHit());
		
		break;
	
	
	
	
	
case 19:
	
	
		ScoreBoardPELLATOR.AddToScore(20);
		
		// Trigger 19 bursts light 21, 20 bursts 22 and 21 bursts 23; trigger 22 only scores and
		// clicks.
		StartCoroutine(HalfLightBurst(21,0.2f));
		
		SoundPlayerPELLATOR.PlayRandomClick();
		
		break;
	

	
	
	
	
case 20:
	
		ScoreBoardPELLATOR.AddToScore(20);
		
		StartCoroutine(HalfLightBurst(22,0.2f));
		
		SoundPlayerPELLATOR.PlayRandomClick();
	
		break;
	

	
	
	
	
case 21:
	
		ScoreBoardPELLATOR.AddToScore(50);
		
		StartCoroutine(HalfLightBurst(23,0.2f));
		
		SoundPlayerPELLATOR.PlayRandomClick();

		break;


	
case 22:
		
		ScoreBoardPELLATOR.AddToScore(20);
		SoundPlayerPELLATOR.PlayRandomClick();
		
		break;

		
		}
		

}//end of ReportTargetTrigger



//this is the basic flash for a light to warn you it is about to change
public IEnumerator  SingleFlashLeaveOff ( int LightNumber, float FlashInterval ){
	
	
	// One on-then-off blink (frame 28, then 27) over FlashInterval, after which the status is
	// cleared.
	LightLocations [LightNumber].DisplayFrame ( 28 );
	yield return new WaitForSeconds ( FlashInterval );
	LightLocations [LightNumber].DisplayFrame ( 27 );
	
	LightStatus [LightNumber] = 0;

}



public IEnumerator  CircSingleFlashLeaveOff ( int LightNumber, float FlashInterval ){
	
	
	LightLocations [LightNumber].DisplayFrame ( 31 );
	yield return new WaitForSeconds ( FlashInterval );
	LightLocations [LightNumber].DisplayFrame ( 32 );
	
	// The status is written even for indices above 15, where nothing in this class reads it.
	LightStatus [LightNumber] = 0;

}



public IEnumerator  FlashLightBurst ( int LightNumber, float FlashInterval ){
	
	
	LightLocations [LightNumber].DisplayFrame ( 61 );
	yield return new WaitForSeconds ( FlashInterval );
	LightLocations [LightNumber].DisplayFrame ( 33 );
	

}



public IEnumerator  HalfLightBurst ( int LightNumber, float FlashInterval ){
	
	
	LightLocations [LightNumber].DisplayFrame ( 62 );
	yield return new WaitForSeconds ( FlashInterval );
	LightLocations [LightNumber].DisplayFrame ( 33 );
	

}









//this is a function that flashes the light, and leaves it off.
public IEnumerator  FlashLightLeaveOff ( int LightNumber, float FlashInterval ){
	

	
	// Two on/off blinks take three intervals, 0.6 s at the usual 0.2; the status is cleared only
	// at the end, so the lane still counts as lit until then unless the caller clears it first.
	LightLocations [LightNumber].DisplayFrame ( 28 );
	yield return new WaitForSeconds ( FlashInterval );
	LightLocations [LightNumber].DisplayFrame ( 27 );
	
	
	
	yield return new WaitForSeconds ( FlashInterval );
	LightLocations [LightNumber].DisplayFrame ( 28 );
	yield return new WaitForSeconds ( FlashInterval );
	LightLocations [LightNumber].DisplayFrame ( 27 );
	
	
	LightStatus [LightNumber] = 0;

	
}//end of FlashLightLeaveOff




//this is a function that flashes the light, and leaves it on
public IEnumerator  FlashLightLeaveOn ( int LightNumber, float FlashInterval ){
	
	// With 0.2 the light ends on frame 28 after 0.4 s and only then is marked lit; the group
	// handlers set the status themselves before starting this, so a quick second hit is not
	// counted again.
	LightLocations [LightNumber].DisplayFrame ( 28 );
	yield return new WaitForSeconds ( FlashInterval );
	LightLocations [LightNumber].DisplayFrame ( 27 );
	
	
	yield return new WaitForSeconds ( FlashInterval );
	LightLocations [LightNumber].DisplayFrame ( 28 );
	
	LightStatus [LightNumber] = 1;
	
	
	
	
}//end of FlashLightLeaveOn




public IEnumerator  FlashLightRingLeaveOff ( int LightNumber, float FlashInterval ){
	
	LightLocations [LightNumber].DisplayFrame ( 34 );
	
	yield return new WaitForSeconds ( FlashInterval );
	
	LightLocations [LightNumber].DisplayFrame ( 33 );
	
}//end of FlashLightRingLeaveOff



//this flashes all of the top lanes, leaves them off and creates an effect at each
public void  FireTopRowAward (){
	
	
	// Clears indices 8–11 at once instead of waiting for each flash to finish, and spawns effect 6
	// at each top-lane trigger position.
	for(i=8; i < 12; i++)
	{
	

		StartCoroutine(FlashLightLeaveOff(i,0.2f));
		LightStatus [i] = 0;
		
		CentralControllerScript.CreateMultiEffect(TriggerLocations[i],transform.rotation,6);
		

	}//end of for

}




//controls the hit actions for the top row targets
public void  TopRowLightHit ( int LightNumber  ){
	
	
	// The whole handler is skipped in dark mode, and a hit on an already lit lane does nothing,
	// not even score.
	if(DarkModeActive == false)
	{
		
		
		if(LightStatus[LightNumber] == 0)
		{
			
			
			
			int MultiEffectNumber = 0;
			
			int LitTotal = 0;
			
			// Counts the other lit top lanes, since this lane is known to be 0. Example: with
			// lanes 8 and 9 lit, a hit on 10 gives LitTotal 2, effect 9, the level-three sound,
			// lane 10 lit and 150 points; a later hit on 11 gives LitTotal 3, effect 10 and the
			// completion branch.
			LitTotal = LightStatus[8] + LightStatus[9] + LightStatus[10] + LightStatus[11];
			
			if(LitTotal == 0)
			{
				MultiEffectNumber = 7;
				SoundPlayerPELLATOR.TargetLevelOneActive();
			}
			
			if(LitTotal == 1)
			{
				MultiEffectNumber = 8;
				SoundPlayerPELLATOR.TargetLevelTwoActive();
			}
			
			if(LitTotal == 2)
			{
				MultiEffectNumber = 9;
				SoundPlayerPELLATOR.TargetLevelThreeActive();
			}
			
			if(LitTotal == 3)
			{
				MultiEffectNumber = 10;
				SoundPlayerPELLATOR.TargetLevelFourActive();
			}
			

			
			
			// Spawns the effect at the hit lane's trigger position; ReportTargetTrigger only
			// passes 8–11, so one case always matches.
			switch(LightNumber)
			{

			case 8:
				
			CentralControllerScript.CreateMultiEffect(TriggerLocations[8],transform.rotation,MultiEffectNumber);
			
			break;
			
			
			
			case 9:
			
			CentralControllerScript.CreateMultiEffect(TriggerLocations[9],transform.rotation,MultiEffectNumber);
			
			break;
			
			
			
			case 10:
			
			CentralControllerScript.CreateMultiEffect(TriggerLocations[10],transform.rotation,MultiEffectNumber);
			
			break;
			
			
			
			case 11:
			
			CentralControllerScript.CreateMultiEffect(TriggerLocations[11],transform.rotation,MultiEffectNumber);
			
			break;
	
			
			}//end of switch

	
			
			
			// The fourth lane is never marked lit; instead all four flash off, their statuses
			// clear at once, 5000 is added and the next dark-mode step is requested.
			if(LitTotal == 3)
			{
				
				DarkModeControllerPELLATORScript.StartNextMode();
				
				SoundPlayerPELLATOR.AllTopLaneLit();
				
				ScoreBoardPELLATOR.AddToScore(5000);
				StartCoroutine(FlashLightLeaveOff(8,0.2f));
				StartCoroutine(FlashLightLeaveOff(9,0.2f));
				StartCoroutine(FlashLightLeaveOff(10,0.2f));
				StartCoroutine(FlashLightLeaveOff(11,0.2f));
				LightStatus [8] = 0;
				LightStatus [9] = 0;
				LightStatus [10] = 0;
				LightStatus [11] = 0;

				 
				
			}//end of if
			
			
			
			
			else
			{
				
				// Set before the flash so the lane counts as lit immediately, not after
				// FlashLightLeaveOn finishes.
				LightStatus [LightNumber] = 1;
		
				StartCoroutine(FlashLightLeaveOn(LightNumber,0.25f));
			
				ScoreBoardPELLATOR.AddToScore(150);
		
		}//end of else
			
		}//end of if
	}//end of if(DarkModeActive == false)
	


}//end of TopRowLightHit
	


public void  DeactivateRightSideLights (){
	
	// The backup must happen before the flashes, because FlashLightLeaveOff clears these statuses
	// 0.6 s later.
	LightStateForRightSideBU [0] = LightStatus [6];
	LightStateForRightSideBU [1] = LightStatus [7];
	LightStateForRightSideBU [2] = LightStatus [14];
	LightStateForRightSideBU [3] = LightStatus [15];
	
		
	StartCoroutine(FlashLightLeaveOff(6,0.2f));
	StartCoroutine(FlashLightLeaveOff(7,0.2f));
	StartCoroutine(FlashLightLeaveOff(14,0.2f));
	StartCoroutine(FlashLightLeaveOff(15,0.2f));
	
	
}//end of DeactivateRightSideLights


/// <summary>
/// Copies the backup back and relights only lanes whose saved status was 1; unlit lanes keep the
/// frame the dark-mode flash left.
/// </summary>
public void  RestoreActivatedRightSideLights (){
	
	LightStatus [6] = LightStateForRightSideBU [0];
	LightStatus [7] = LightStateForRightSideBU [1];
	LightStatus [14] = LightStateForRightSideBU [2];
	LightStatus [15] = LightStateForRightSideBU [3];
	
	
	if(LightStatus [6] == 1)
	{
		StartCoroutine(FlashLightLeaveOn(6,0.25f));
	}
	
	if(LightStatus [7] == 1)
	{
		StartCoroutine(FlashLightLeaveOn(7,0.25f));
	}
	
	if(LightStatus [14] == 1)
	{
		StartCoroutine(FlashLightLeaveOn(14,0.25f));
	}
	
	if(LightStatus [15] == 1)
	{
		StartCoroutine(FlashLightLeaveOn(15,0.25f));
	}
	
	
	
}//end of RestoreActivatedRightSideLights








public void  RightSideLightHit ( int LightNumber  ){
	
	

	
	
	// Same scheme as TopRowLightHit over lanes 6, 7, 14 and 15, except that completing this group
	// does not call StartNextMode.
	if(DarkModeActive == false)
	{
	
	
		if(LightStatus [LightNumber] == 0)
		{
		
			
			
			int MultiEffectNumber = 0;
			
			
			int LitTotal = 0;
			
			LitTotal = LightStatus[6] + LightStatus[7] + LightStatus[14] + LightStatus[15];
			
			Debug.Log("LitTotal for Right Side = "+LitTotal);
			
			
			
			if(LitTotal == 0)
			{
				MultiEffectNumber = 7;
				SoundPlayerPELLATOR.TargetLevelOneActive();
			}
			
			if(LitTotal == 1)
			{
				MultiEffectNumber = 8;
				SoundPlayerPELLATOR.TargetLevelTwoActive();
			}
			
			if(LitTotal == 2)
			{
				MultiEffectNumber = 9;
				SoundPlayerPELLATOR.TargetLevelThreeActive();
			}
			
			if(LitTotal == 3)
			{
				MultiEffectNumber = 10;
				SoundPlayerPELLATOR.TargetLevelFourActive();
			}
			

			
			
			switch(LightNumber)
			{

			case 6:
				
			CentralControllerScript.CreateMultiEffect(TriggerLocations[6],transform.rotation,MultiEffectNumber);
			
			break;
			
			
			
			case 7:
			
			CentralControllerScript.CreateMultiEffect(TriggerLocations[7],transform.rotation,MultiEffectNumber);
			
			break;
			
			
			case 14:
			
			CentralControllerScript.CreateMultiEffect(TriggerLocations[14],transform.rotation,MultiEffectNumber);
			
			break;
			
			
			case 15:
			
			CentralControllerScript.CreateMultiEffect(TriggerLocations[15],transform.rotation,MultiEffectNumber);
			
			break;
	
			
			}//end of switch

			
			
			
			if(LitTotal == 3)
			{
				
				Debug.Log("Winning hit code has run");
				ScoreBoardPELLATOR.AddToScore(5000);
				StartCoroutine(FlashLightLeaveOff(6,0.2f));
				StartCoroutine(FlashLightLeaveOff(7,0.2f));
				StartCoroutine(FlashLightLeaveOff(14,0.2f));
				StartCoroutine(FlashLightLeaveOff(15,0.2f));
				LightStatus [6] = 0;
				LightStatus [7] = 0;
				LightStatus [14] = 0;
				LightStatus [15] = 0;

				 
				
			}//end of if
			
			
			
			
			else
			{
			
			
				
				LightStatus [LightNumber] = 1;
				Debug.Log("LightStatus Changed For #"+LightNumber);
				StartCoroutine(FlashLightLeaveOn(LightNumber,0.25f));
				ScoreBoardPELLATOR.AddToScore(150);
		
			}//end of else
			
		}//end of if
	}//end of DarkModeCheck	


}//end of RightSideLightHit






//controls the hit actions for the rabbit target
public IEnumerator  RabbitIsHit (){
	
	// At 4 the hit is ignored; this lasts for the 2 s the fourth-hit branch waits, after which the
	// count returns to 0.
	if(RabbitHitCount != 4)
	{
			RabbitHitCount++;
			
	switch (RabbitHitCount)
	{
		
		
	case 1:
		
		// The first hit starts the ring blinking every 0.5 s; it keeps running until the fourth
		// hit cancels it.
		InvokeRepeating("FlashRabbitRings",0.00001f,0.5f);
		LightRabbitRings(1); 
		SoundPlayerPELLATOR.RabbitHit();
		RabbitInHatScript.StageOne();
		 
		break;
	
	
	
	case 2:
		
		LightRabbitRings(2); 
		SoundPlayerPELLATOR.RabbitHit();
		RabbitInHatScript.StageTwo();
		
		break;
	
	
	
	case 3:	
		
		LightRabbitRings(3);
		SoundPlayerPELLATOR.RabbitHit();
		RabbitInHatScript.StageThree();
		
		break;
	
	
	
	case 4:
		
		LightRabbitRings(4); 
		ScoreBoardPELLATOR.AddToScore(2000);
		SoundPlayerPELLATOR.RabbitBonusActivated();
		RabbitInHatScript.StageFour();
		CentralControllerScript.CreateMultiEffect(RabbitWandTip.position,RabbitWandTip.rotation,4);
		CentralControllerScript.CreateMultiEffect(RabbitWandTip.position,RabbitWandTip.rotation,2);
		BGStarfieldControl.ShowNextColor();
		SoundPlayerPELLATOR.RabbitSpawnsBall();
		// During this wait FlashRabbitRings keeps blinking stage 4, and new hits are ignored
		// because the count is still 4.
		yield return new WaitForSeconds(2f);
		CancelInvoke("FlashRabbitRings");
		// Stage 5 shows frame 33, the same resting frame TurnOffBigLights gives light 20.
		LightRabbitRings(5); 
		RabbitInHatScript.RabbitSleeps();
		RabbitHitCount = 0;
		
		break;	
		}//end of switch
	
	}//end of if(RabbitHitcount != 4)

}//end of RabbitIsHit

/// <summary>
/// Maps stages 1–4 to frames 37–40 on light 20 and stage 5 to frame 33; any other value leaves the
/// frame unchanged.
/// </summary>
public void  LightRabbitRings ( int StageToShow  ){
	
	
	switch( StageToShow)
	{
	
	case 1:
		
		LightLocations [20].DisplayFrame ( 37 );
		
		break;
	
	case 2:
	
		LightLocations [20].DisplayFrame ( 38 );
		
		break;
	
	
	case 3:
		
		LightLocations [20].DisplayFrame ( 39 );
		
		break;
	
	
	case 4:
		
		LightLocations [20].DisplayFrame ( 40 );
		
		break;
	
	

	case 5:
		
		LightLocations [20].DisplayFrame ( 33 );
		
		break;
	
	}//end of switch

	
	

}

public void  FlashRabbitRings (){
	
	if(RabbitRingsVisible == true)
	{
		RabbitRingsVisible = false;
		LightLocations [20].DisplayFrame ( 33 );
		
		
	}
	else if(RabbitRingsVisible == false)
	{
		RabbitRingsVisible = true;
		
		// Redraws the frame for the current hit count, so a hit between blinks shows its new stage
		// on the next visible half.
		LightRabbitRings(RabbitHitCount);
		
	}
	

}//end of FlashRabbitRings




//this function reports a drop target being hit
public void  DropTargetIsHit (){
	
	ScoreBoardPELLATOR.AddToScore(120);
	
	DropTargetsHit++;
	
	SoundPlayerPELLATOR.DropTargetHit();
	
	// Each hit scores 120; the sixth adds 2000 and starts the reset, which clears the counter only
	// after its 0.5 s wait.
	if(DropTargetsHit >= 6)
	{
		
		BGStarfieldControl.ShowNextColor();
		
		ScoreBoardPELLATOR.AddToScore(2000);

		StartCoroutine(ResetAllDropTargets());
		
		SoundPlayerPELLATOR.AllDropTargetsDown();
		
	}//end of if
	

}//end of DropTargetIsHit



public IEnumerator  ResetAllDropTargets (){
	
	
		yield return new WaitForSeconds(0.5f);
	
		DropTargetsHit = 0;
		
		// BroadcastMessage reaches every script on each target and its children; each target gets
		// ResetPosition before NextTexture.
		DropTargetD.BroadcastMessage("ResetPosition");
		DropTargetD.BroadcastMessage("NextTexture");
		
		DropTargetE.BroadcastMessage("ResetPosition");
		DropTargetE.BroadcastMessage("NextTexture");
		
		DropTargetM.BroadcastMessage("ResetPosition");
		DropTargetM.BroadcastMessage("NextTexture");
		
		DropTargetO.BroadcastMessage("ResetPosition");
		DropTargetO.BroadcastMessage("NextTexture");
		
		DropTargetN.BroadcastMessage("ResetPosition");
		DropTargetN.BroadcastMessage("NextTexture");
		
		DropTargetS.BroadcastMessage("ResetPosition");
		DropTargetS.BroadcastMessage("NextTexture");

	
} //end of ResetAllDropTargets




//This version of ball lost animation awards new background and all lights going off and on
public IEnumerator   BallIsLostLightShow (){
	
	
	
	// Changes the background, blinks lanes 1–15 twice in 0.1 s steps, then redraws them from
	// LightStatus so lanes lit before the ball was lost come back lit.
	BGStarfieldControl.ShowNextColor();

		AllOff ();
		yield return new WaitForSeconds(0.1f);
		AllOn ();
		yield return new WaitForSeconds(0.1f);
		AllOff ();
		yield return new WaitForSeconds(0.1f);
		AllOn ();
		yield return new WaitForSeconds(0.1f);
		AllOff ();
		
		EnableIndividualControl ();
		RestoreLightsStatus();
		
}//end of BallIsLostLightShow








}//end of ScriptClass

/*
 * Runs two timed board modes that alternate on each StartNextMode call, dark mode first and white
 * mode next. Each Enter method lengthens the five balls' trails, restyles the machine, targets and
 * music, and schedules its own End method after 30.7 seconds. EndCurrentModeIfOn can cut a mode
 * short. Both modes share the private ModeInProgress flag: it blocks a new mode while one is
 * running and turns each End method into a no-op once its mode has ended.
 */
using UnityEngine;

public class DarkModeControllerPELLATORScript : MonoBehaviour 
{		
	public PinBallPELLATOR PinBallPELLATOR01;
	public PinBallPELLATOR PinBallPELLATOR02;
	public PinBallPELLATOR PinBallPELLATOR03;
	public PinBallPELLATOR PinBallPELLATOR04;
	public PinBallPELLATOR PinBallPELLATOR05;
	public Transform WayPoint01;
	public Transform WayPoint02;
	public Transform WayPoint03;
	public Transform WayPoint04;
	public Transform WayPoint05;
	public Transform WayPoint06;
	public Transform WayPoint07;
	public Transform WayPoint08;
	public Transform WayPoint09;
	public Transform WayPoint10;
	public Transform WayPoint11;
	public Transform WayPoint12;
	public Transform WayPoint13;
	public Transform WayPoint14;
	public MovingTargetManagerScriptPELLATOR MovingTargetManagerScriptPELLATOR;
	public	CycleTargetScript CycleTargetScript;
	public	MasterSpinnerScript	MasterSpinnerLeft;
	public	MasterSpinnerScript	MasterSpinnerRight;	
	public BGStarfieldControl BGStarfieldControl;
	public BGStarfieldScript BGStarfieldScript;
	public TargetControlScript TargetControlScript;
	public MCPDDD MCPDDD;
	public CentralControllerScript CentralControllerScript;		
	public MainMachinePELLATORScript MainMachinePELLATORScript;
	public MusicPlayerPELLATOR MusicPlayerPELLATOR;
	
	/// <summary>
	/// True from an Enter call until the matching End method runs; StartNextMode and both End
	/// methods read it.
	/// </summary>
	private bool ModeInProgress;
	public GameObject BGScreenFrame;
	
	/// <summary>
	/// Holds 1 after dark mode was entered and 2 after white mode. Starting at 2 makes the first
	/// StartNextMode enter dark mode, and EndCurrentModeIfOn uses this value to choose which mode
	/// to tear down.
	/// </summary>
	int LastModeActive = 2;
	
	void Awake ()
	{
		// Sets the same frame state and starfield speed that the End methods restore, so the board
		// opens in its normal state.
		BGScreenFrame.SetActive(false);
		BGStarfieldScript.SetRotationSpeed(0.100f);		
	}
	
	public void StartNextMode()
	{
		if (!ModeInProgress)
		{
			switch (LastModeActive)
			{
				case 1:
					EnterWhiteMode();
					LastModeActive = 2;
					break;
					
				case 2:
					EnterDarkMode();
					LastModeActive = 1;
					break;
			}
		}
	}
	
	public void EndCurrentModeIfOn ()
	{
		if (ModeInProgress)
		{
			// Each case cancels the pending End timer before ending early; otherwise that timer
			// could fire during a later mode and, since the End guard only checks ModeInProgress,
			// tear that mode down with the wrong steps.
			switch (LastModeActive)
				{
				
				case 1:
				CancelInvoke("EndDarkMode");
				EndDarkMode();
				ModeInProgress = false;
				break;
				
				case 2:
				CancelInvoke("EndWhiteMode");
				EndWhiteMode(); 
				ModeInProgress = false;
				break;
				}
			}
		

	}
	
	public void EnterWhiteMode ()
	{		
		ModeInProgress = true;
		CycleTargetScript.WhiteModeIsEngaged();
		MovingTargetManagerScriptPELLATOR.ClearAllTargets();
		
		MasterSpinnerLeft.SendOffBoard();
		MasterSpinnerRight.SendOffBoard();
					
		BGStarfieldScript.SetRotationSpeed(0.400f);
	
		BGStarfieldControl.EnterWhiteMode();
	
		// Places effect 11 at each of the fourteen waypoints; EndWhiteMode ends them through
		// CallEndOfModeForMultiEffects.
		CentralControllerScript.CreateMultiEffect(WayPoint01.position, transform.rotation, 11);
		CentralControllerScript.CreateMultiEffect(WayPoint02.position, transform.rotation, 11);
		CentralControllerScript.CreateMultiEffect(WayPoint03.position, transform.rotation, 11);
		CentralControllerScript.CreateMultiEffect(WayPoint04.position, transform.rotation, 11);
		CentralControllerScript.CreateMultiEffect(WayPoint05.position, transform.rotation, 11);
		CentralControllerScript.CreateMultiEffect(WayPoint06.position, transform.rotation, 11);
		CentralControllerScript.CreateMultiEffect(WayPoint07.position, transform.rotation, 11);
		CentralControllerScript.CreateMultiEffect(WayPoint08.position, transform.rotation, 11);
		CentralControllerScript.CreateMultiEffect(WayPoint09.position, transform.rotation, 11);
		CentralControllerScript.CreateMultiEffect(WayPoint10.position, transform.rotation, 11);
		CentralControllerScript.CreateMultiEffect(WayPoint11.position, transform.rotation, 11);
		CentralControllerScript.CreateMultiEffect(WayPoint12.position, transform.rotation, 11);
		CentralControllerScript.CreateMultiEffect(WayPoint13.position, transform.rotation, 11);
		CentralControllerScript.CreateMultiEffect(WayPoint14.position, transform.rotation, 11);
		
		// Both modes use trail length 1.2, and both End methods set it back to 0.19.
		PinBallPELLATOR01.SetTrailLength(1.200f);
		PinBallPELLATOR02.SetTrailLength(1.200f);
		PinBallPELLATOR03.SetTrailLength(1.200f);
		PinBallPELLATOR04.SetTrailLength(1.200f);
		PinBallPELLATOR05.SetTrailLength(1.200f);

		MainMachinePELLATORScript.EnterWhiteMode();
		
		// Invoke finds the method by its name string, so renaming EndWhiteMode would break this
		// call and the CancelInvoke in EndCurrentModeIfOn without any compile error.
		Invoke("EndWhiteMode", 30.7f); 
		
		TargetControlScript.StartDarkMode();
		
		MusicPlayerPELLATOR.PlayWhiteModeTheme();
	}
	
	public void EndWhiteMode ()
	{
		// A repeat call after the mode has already ended does nothing, because the first call
		// clears the flag at the end.
		if (ModeInProgress)
		{
	
		CycleTargetScript.WhiteModeIsOver();
		CentralControllerScript.CallEndOfModeForMultiEffects();
		// Reverses the target clearing, spinner removal and starfield speed-up done by
		// EnterWhiteMode.
		MovingTargetManagerScriptPELLATOR.RestartMotionTargets();
		
		MasterSpinnerLeft.ReturnToBoard();
		MasterSpinnerRight.ReturnToBoard();
		
		BGStarfieldScript.SetRotationSpeed(0.100f);
		
		BGStarfieldControl.ExitWhiteMode();
	
		PinBallPELLATOR01.SetTrailLength(0.190f);
		PinBallPELLATOR02.SetTrailLength(0.190f);
		PinBallPELLATOR03.SetTrailLength(0.190f);
		PinBallPELLATOR04.SetTrailLength(0.190f);
		PinBallPELLATOR05.SetTrailLength(0.190f);
		
		BGScreenFrame.SetActive(false);
		
		MainMachinePELLATORScript.ExitWhiteMode();
		
		TargetControlScript.EndDarkMode();
		
		MusicPlayerPELLATOR.PlaySong01();
		
		ModeInProgress = false;
	 	}
	}
	
	public void EnterDarkMode ()
	{			
		// Two extra balls are launched only when fewer than three are in play, so five balls at
		// most, one for each PinBallPELLATOR field. The rest of the mode runs in any case.
		if (MCPDDD.HowManyBallsInPlay()<3)
		{
			// Both extra balls and their effect-2 bursts share height and depth and differ only in
			// x.
			MCPDDD.ActivateMultiBall(new Vector3(-0.181272800f, 0.016767490f, -0.16392960f));
			CentralControllerScript.CreateMultiEffect(new Vector3(-0.181272800f, 0.016767490f, -0.16392960f), transform.rotation, 2);
			
			MCPDDD.ActivateMultiBall(new Vector3(0.23256660f, 0.016767490f, -0.16392960f));
			CentralControllerScript.CreateMultiEffect(new Vector3(0.23256660f, 0.016767490f, -0.16392960f), transform.rotation, 2);
		}
		
		PinBallPELLATOR01.SetTrailLength(1.200f);
		PinBallPELLATOR02.SetTrailLength(1.200f);
		PinBallPELLATOR03.SetTrailLength(1.200f);
		PinBallPELLATOR04.SetTrailLength(1.200f);
		PinBallPELLATOR05.SetTrailLength(1.200f);
	
		BGScreenFrame.SetActive(true);	
		
		TargetControlScript.StartDarkMode();
		// Set before the timer is scheduled; EndDarkMode only acts if this is still true when it
		// fires.
		ModeInProgress = true;
		
		Invoke("EndDarkMode", 30.7f);
		
		MainMachinePELLATORScript.EnterDarkMode();
		
		MusicPlayerPELLATOR.PlayDarkModeTheme();
	}
	
	public void EndDarkMode ()
	{
		if (ModeInProgress)
		{
			// Dark mode needs less teardown than white mode because on entry it left the targets,
			// spinners and starfield unchanged.
			PinBallPELLATOR01.SetTrailLength(0.190f);
			PinBallPELLATOR02.SetTrailLength(0.190f);
			PinBallPELLATOR03.SetTrailLength(0.190f);
			PinBallPELLATOR04.SetTrailLength(0.190f);
			PinBallPELLATOR05.SetTrailLength(0.190f);
			
			BGScreenFrame.SetActive(false);
		
			MainMachinePELLATORScript.ExitDarkMode();
		
			TargetControlScript.EndDarkMode();
			
			MusicPlayerPELLATOR.PlaySong01();
			
			ModeInProgress = false;
		}
	}	
}

/*
 * Drives a pooled sprite effect whose look and behaviour are picked by the integer passed to
 * Configure. Every visible frame is a cell of an 8 by 8 texture atlas, shown by DisplayFrame
 * rewriting the four UVs of this object's mesh from AnimationStep. An effect either holds one
 * frame or loops a range of frames through the CycleUVs coroutine. Configure adds motion
 * (MoveFunction through InvokeRepeating, or the MoveLerp coroutine), stepped spins, flashing,
 * camera facing in LateUpdate and a timed Deactivate. Each finished effect goes through ShutDown,
 * which halts all invokes and coroutines and passes the object to cc.UnspawnMultiEffect, so cc
 * must be set beforehand.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Instances are reused, and no field is reset when an object comes back. Each Configure case
/// therefore sets the flags it depends on, while PassNumber and HasRunBefore keep their values from
/// earlier uses.
/// </summary>
public class MultiEffectScript : MonoBehaviour
{

    /// <summary>
    /// ShutDown, OnTriggerEnter and MoveLerp all call through this, so it has to be assigned before
    /// any of them runs.
    /// </summary>
    public CentralControllerScript cc;
	/// <summary>
	/// Only identity 4 uses this: when MoveLerp finishes, ActivateMultiBall is broadcast to this
	/// object and its children.
	/// </summary>
	public GameObject MCP;
	public ScoreBoardPELLATOR ScoreBoardPELLATOR;
	public SoundPlayerPELLATOR SoundPlayerPELLATOR;
	/// <summary>
	/// Identity 4 uses these as the start and end of its MoveLerp path. Both are read every frame,
	/// so the path follows them if they move.
	/// </summary>
	public Transform Transform1;
	public Transform Transform2;

	private Transform MainCameraTransform;

	/// <summary>
	/// Set by Configure; ModeIsOver acts only when it is 11.
	/// </summary>
	private int CurrentIdentity;

	/// <summary>
	/// Offset added on every MoveFunction call, so it is measured in units per call, not per
	/// second.
	/// </summary>
	private Vector3 MoveDirection;

	private Mesh mesh;

	private MeshFilter ThisMeshFilter;

	public AudioClip Explosion01;

    /// <summary>
    /// Interval of the FlashVisibility repeat, so one full off-and-on cycle takes 0.5 s.
    /// </summary>
    private float FlashSpeed = 0.25f;
    /// <summary>
    /// Tracks what FlashVisibility and MakeVisible last set, not the renderer itself.
    /// SetupSingleFrameDisplay and the animation code change only the renderer and leave this flag
    /// alone.
    /// </summary>
    private bool IsVisible = true;

	/// <summary>
	/// Read once when Deactivate starts, so a later change does not alter a wait that is already
	/// running. Identity 4 leaves it alone and ends only through MoveLerp.
	/// </summary>
	private float TimeToDeactivation = 4.0f;

	float PreviousTimeStamp;

   	float TimeSinceLastCall;
	bool HasRunBefore;
	float SpinSpeed;
	int SpinSwitch;

	int CurrentSequenceStep;

	/// <summary>
	/// In MoveLerp the distance cancels out, so this value is the travel time in seconds rather
	/// than a speed.
	/// </summary>
	public float LerpMovementSpeed = 1.0f;

	/// <summary>
	/// Set by every Configure case, since a pooled object would otherwise keep its last value.
	/// </summary>
	bool FaceCamera;

	/// <summary>
	/// Armed only by identity 11; OnTriggerEnter ignores contacts while it is false.
	/// </summary>
	bool TriggerIsActive;

	void Awake()
	{
		// GameObject.Find returns null when no object has that name, and GetComponent on null then
		// throws. These three named objects must therefore exist when the effect wakes.
		MainCameraTransform = GameObject.Find("Main Camera").GetComponent<Transform>();

		ScoreBoardPELLATOR = GameObject.Find("ScoreBoard").GetComponent<ScoreBoardPELLATOR>();
		SoundPlayerPELLATOR = GameObject.Find("SoundPlayer").GetComponent<SoundPlayerPELLATOR>();

	}
    void LateUpdate()
    {
		// LateUpdate runs after the frame's coroutines and invokes have moved and turned the
		// object, so LookAt replaces any rotation they set. The spinning identities set FaceCamera
		// false; otherwise their spin steps would be overwritten.
		if (FaceCamera) {transform.LookAt(MainCameraTransform);}

    }
	public void SetMCPConnection(GameObject MCP)
	{
		this.MCP = MCP;
	}

    public void SetCentralController(CentralControllerScript cc)
    {
        this.cc = cc;
    }

	/// <summary>
	/// Unity already calls OnEnable before Start on the first activation, so this repeats the hide
	/// and mesh setup once more.
	/// </summary>
	void Start () 
	{
		OnEnable();
	}

	/// <summary>
	/// Called through InvokeRepeating every 0.05 s, so the speed per second is MoveDirection times
	/// 20; for example, 0.005 per call becomes 0.1 units per second.
	/// </summary>
	public void MoveFunction()
	{
		transform.position += MoveDirection;
	}

	void OnEnable()
	{
		MainCameraTransform = GameObject.Find("Main Camera").GetComponent<Transform>();
		// Each activation starts hidden. MakeVisible or a SetupSingleFrameDisplay coroutine turns
		// the renderer back on.
		GetComponent<Renderer>().enabled = false;
		IsVisible = false;
		// MeshFilter.mesh gives this object its own mesh instance, so rewriting its UVs does not
		// change other objects that share the source mesh.
		ThisMeshFilter = GetComponent<MeshFilter>();
		mesh = ThisMeshFilter.mesh;
	}

	/// <summary>
	/// Cancels only these two named repeats; coroutines keep running until StopAllCoroutines is
	/// called.
	/// </summary>
	public void CancelAllRepeatInvokes()
	{
		CancelInvoke("MoveFunction");
		CancelInvoke("FlashVisibility");
	}

	public void MakeVisible()
	{
		GetComponent<Renderer>().enabled = true;
		IsVisible = true;
	}


	/// <summary>
	/// Sets up one effect for an identity from 1 to 12; any other value only records
	/// CurrentIdentity. Cases that start Deactivate end after TimeToDeactivation seconds. Identity
	/// 4 ends when MoveLerp arrives, and identity 11 can end early on a hit or through ModeIsOver.
	/// </summary>
	public void Configure(int Identity)
	{
		CurrentIdentity = Identity;
		switch (Identity)
		{
			// Loops atlas frames 1 to 8, one frame per 0.05 s, for 0.8 s. Deactivate is started
			// here and again by AnimationStart. The first one to finish calls ShutDown, whose
			// StopAllCoroutines ends the other, unless AnimationStart has already stopped the
			// first.
			case 1:
				CancelAllRepeatInvokes();

				FaceCamera = true;
				UserChosenCycleSpeed = 0.05f;
				ChosenSequence = 1;
				TimeToDeactivation = 0.8f;
				StartCoroutine (Deactivate());
				AnimationStart();
				MakeVisible();
				break;
			
			// A single camera-facing frame, 60, that rises 0.012 units every 0.05 s (0.24 units
			// per second) for 2 s. It never calls MakeVisible, so it stays hidden until
			// SetupSingleFrameDisplay shows it after 0.1 s.
			case 2:
				FaceCamera = true;
				ThisMeshFilter = GetComponent<MeshFilter>();
				mesh = ThisMeshFilter.mesh;
				AnimationStep = 60;
				TimeToDeactivation = 2.0f;
				StartCoroutine (Deactivate());
				StartCoroutine(SetupSingleFrameDisplay());
				MoveDirection = new Vector3(0,0.012f,0);
				InvokeRepeating("MoveFunction", 0.1f, 0.05f);
			break;

			// Frame 30 turning in 30-degree steps about the vertical axis, drifting up 0.02 units
			// per second, for 3 s.
			case 3:
				MakeVisible();
				FaceCamera = false;
				ThisMeshFilter = GetComponent<MeshFilter>();
				mesh = ThisMeshFilter.mesh;
				AnimationStep = 30;
				TimeToDeactivation = 3.0f;
				StartCoroutine (Deactivate());
				StartCoroutine(SetupSingleFrameDisplay());
				SpinSwitch = 1;
				SpinSpeed = 0.1f;
				// Starting at 0 makes the first spin step 1, the 270-degree pose.
				CurrentSequenceStep = 0;
				StartCoroutine(SpinSequence());
				MoveDirection = new Vector3(0,0.001f,0);
				InvokeRepeating("MoveFunction", 0.1f, 0.05f);	
			break;
			
			// Frame 57 carried from WandTip to one of three spawn points. It has no timed
			// Deactivate and ends when MoveLerp arrives.
			case 4:
				
				MakeVisible();

				// If WandTip or the chosen spawn point is missing, Find returns null and MoveLerp
				// fails on its first line.
				Transform1 = GameObject.Find("WandTip").transform;
				// Random.Range on integers excludes the upper bound, so this returns 1, 2 or 3.
				switch (Random.Range(1,4))
					{
						case 1:
							Transform2 = GameObject.Find("BSpawn01").transform;  
						break;
						case 2:
							Transform2 = GameObject.Find("BSpawn02").transform;  
						break;
						case 3:
							Transform2 = GameObject.Find("BSpawn03").transform;  
						break;
					}
				FaceCamera = true;
				ThisMeshFilter = GetComponent<MeshFilter>();
				mesh = ThisMeshFilter.mesh;
				AnimationStep = 57;
				StartCoroutine(SetupSingleFrameDisplay());
				StartCoroutine(MoveLerp());
			break;

			// Frame 28 held still at its current rotation for 2 s. Like identity 2, it becomes
			// visible only through SetupSingleFrameDisplay.
			case 5:
				FaceCamera = false;
				ThisMeshFilter = GetComponent<MeshFilter>();
				mesh = ThisMeshFilter.mesh;
				AnimationStep = 28;
				TimeToDeactivation = 2.0f;
				StartCoroutine (Deactivate());
				StartCoroutine(SetupSingleFrameDisplay());
			break;
			
			// Frame 44 at a fixed tilt, with only its Z angle stepped by FlatSpinSequence, rising
			// 0.1 units per second for 1.5 s.
			case 6:
				MakeVisible();
				TimeToDeactivation = 1.5f;
				StartCoroutine (Deactivate());

				this.transform.rotation = Quaternion.Euler(new Vector3(275,180,180));
				FaceCamera = false;
				ThisMeshFilter = GetComponent<MeshFilter>();
				mesh = ThisMeshFilter.mesh;
				AnimationStep = 44;
				StartCoroutine(SetupSingleFrameDisplay());
				SpinSwitch = 1;
				SpinSpeed = 0.1f;
				CurrentSequenceStep = 0;
				StartCoroutine(FlatSpinSequence());
				MoveDirection = new Vector3(0,0.005f,0);
				InvokeRepeating("MoveFunction", 0.1f, 0.05f);	


			break;
 
			// Identities 7 to 10 differ only in their frame, 53 to 56. Each flashes every 0.25 s
			// while facing the camera and rising for 2 s.
			case 7:
				AnimationStep = 53;
				InvokeRepeating("FlashVisibility", 0.1f, FlashSpeed);
				RisingCameraFacingPanel();
			break;
			
			case 8:
				InvokeRepeating("FlashVisibility", 0.1f, FlashSpeed);
				AnimationStep = 54;
				RisingCameraFacingPanel();
			break;
			
			case 9:
				InvokeRepeating("FlashVisibility", 0.1f, FlashSpeed);
				AnimationStep = 55;
				RisingCameraFacingPanel();
			break;
			
			case 10:
				InvokeRepeating("FlashVisibility", 0.1f, FlashSpeed);
				AnimationStep = 56;
				RisingCameraFacingPanel();
			break;

			// A spinning target on frame 58 that lasts up to 30 s, unless a PinBall hits it or
			// ModeIsOver ends it first.
			case 11:
				MakeVisible();
				// A pooled piece keeps the BoxCollider from its first use as identity 11.
				if (GetComponent<BoxCollider>() == null) {gameObject.AddComponent<BoxCollider>();}
       				// As a trigger, the collider reports overlaps through OnTriggerEnter without
       				// physically blocking the ball.
       				gameObject.GetComponent<Collider>().isTrigger = true;
				TriggerIsActive = true;

				FaceCamera = false;
				ThisMeshFilter = GetComponent<MeshFilter>();
				mesh = ThisMeshFilter.mesh;
				AnimationStep = 58;
				TimeToDeactivation = 30.0f;
				StartCoroutine (Deactivate());
				StartCoroutine(SetupSingleFrameDisplay());


				AnimationStep = 58;
				SpinSwitch = 1;
				SpinSpeed = 0.1f;
				CurrentSequenceStep = 0;
				StartCoroutine(SpinSequence());


			break;

			// Frame 59 spinning while rising 0.1 units per second for 3 s; OnTriggerEnter spawns
			// this identity where a target was hit.
			case 12:
				MakeVisible();
				FaceCamera = false;
				ThisMeshFilter = GetComponent<MeshFilter>();
				mesh = ThisMeshFilter.mesh;
				AnimationStep = 59;
				TimeToDeactivation = 3.0f;
				StartCoroutine (Deactivate());
				StartCoroutine(SetupSingleFrameDisplay());
				SpinSwitch = 1;
				SpinSpeed = 0.1f;
				CurrentSequenceStep = 0;
				StartCoroutine(SpinSequence());
				MoveDirection = new Vector3(0,0.005f,0);
				InvokeRepeating("MoveFunction", 0.1f, 0.05f);	
			break;
        }
    }
	/// <summary>
	/// Ends an identity 11 target early; every other identity ignores this call.
	/// </summary>
	public void ModeIsOver()
	{
		if (CurrentIdentity == 11) 
			{
					TriggerIsActive = false;
					ShutDown();
					
			}
	}

	void OnTriggerEnter(Collider c)
	{
 		// Only an armed identity 11 reacts, and only to objects tagged PinBall.
 		if ((TriggerIsActive == true) && (c.gameObject.tag == "PinBall"))
		 {
			SoundPlayerPELLATOR.PlayWhiteModeTargetHit();
			// Spawns the rising identity 2 frame and the spinning identity 12 frame at the
			// target's position, before this object is unspawned.
			cc.CreateMultiEffect(transform.position, transform.rotation, 2);	
			cc.CreateMultiEffect(transform.position, transform.rotation, 12);	
			ScoreBoardPELLATOR.AddToScore(1000);
			// Disarming here means any further contact reported before the object leaves the scene
			// scores nothing.
			TriggerIsActive = false;
			ShutDown();
		 }
	}

	/// <summary>
	/// Toggles on each repeat call. The choice depends on IsVisible, so a call made while IsVisible
	/// is false shows the object even if the renderer is already on.
	/// </summary>
	public void FlashVisibility()
	{
		if (IsVisible == true)
			{	
				GetComponent<Renderer>().enabled = false;
				IsVisible = false;
			}
			
		else if (IsVisible == false)
			{
				GetComponent<Renderer>().enabled = true;
				IsVisible = true;
			}
	}

	/// <summary>
	/// Shared setup for identities 7 to 10: camera-facing, a 2 s lifetime, rising 0.005 units every
	/// 0.05 s (0.1 per second). The caller sets AnimationStep first, since SetupSingleFrameDisplay
	/// reads it 0.1 s later.
	/// </summary>
	public void RisingCameraFacingPanel()
	{
				TimeToDeactivation = 2.0f;
				StartCoroutine (Deactivate());
				FaceCamera = true;
				ThisMeshFilter = GetComponent<MeshFilter>();
				mesh = ThisMeshFilter.mesh;
				StartCoroutine(SetupSingleFrameDisplay());
				SpinSwitch = 0;
				CurrentSequenceStep = 0;
				MoveDirection = new Vector3(0,0.005f,0);
				InvokeRepeating("MoveFunction", 0.1f, 0.05f);	
	}

	/// <summary>
	/// Snaps the object back to StartPosition three times, TimeToReset seconds apart. With 0.5 that
	/// happens at 0.5, 1.0 and 1.5 s after starting, undoing any movement made in between.
	/// </summary>
	public IEnumerator ResetPosition(Vector3 StartPosition, float TimeToReset)
    	{
        		yield return new WaitForSeconds(TimeToReset);
        		transform.position = StartPosition;
        		yield return new WaitForSeconds(TimeToReset);
        		transform.position = StartPosition;
        		yield return new WaitForSeconds(TimeToReset);
        		transform.position = StartPosition;
    	}

	public IEnumerator MoveLerp()
    	{
        		float dist = Vector3.Distance(Transform1.position, Transform2.position);  //This method requires to know how far the distance needs to be covered.  
        		// Each frame, i grows by rate / dist * deltaTime, which equals deltaTime /
        		// LerpMovementSpeed. With the default 1.0, the trip lasts about one second
        		// whatever the distance.
        		float rate = dist / LerpMovementSpeed; 

        		float i = 0.0f;
        		while (i < 1)
        		{
					// The position is set before i grows, so the last frame drawn stops short of
					// Transform2 by less than one step.
					transform.position = Vector3.Lerp (Transform1.position, Transform2.position, i);
            		yield return null; 
            		// If both points coincide, 0 / 0 gives NaN, the loop test fails, and the
            		// effect finishes after one frame.
            		i += rate / dist * Time.deltaTime;
        		}
				// On arrival, spawns the identity 2 frame at the target, tells MCP's hierarchy to
				// start multiball there, then returns this object to the pool.
				cc.CreateMultiEffect(Transform2.position, Transform2.rotation, 2);
				MCP.BroadcastMessage("ActivateMultiBall", Transform2.position);
				ShutDown();
    	}

	/// <summary>
	/// Steps the Z angle through 270, 240, down to 90, then jumps back to 270, one step per
	/// SpinSpeed seconds. With 0.1, a sweep of seven poses takes 0.7 s. The loop checks SpinSwitch
	/// only at the top, after each wait, unless StopAllCoroutines ends it first.
	/// </summary>
	public IEnumerator FlatSpinSequence()
	{
		while (SpinSwitch == 1)
			{
				// The counter runs 1 to 7 and wraps to 1; a value above 7 set elsewhere also wraps
				// to 1.
				if (CurrentSequenceStep < 7){CurrentSequenceStep += 1;}
				else if (CurrentSequenceStep >= 7){CurrentSequenceStep = 1;}
				switch(CurrentSequenceStep)
					{
						case 1:
							transform.rotation = Quaternion.Euler(new Vector3(275,180,270));
						break;	
						case 2:
							transform.rotation = Quaternion.Euler(new Vector3(275,180,240));
						break;	
						case 3:
							transform.rotation = Quaternion.Euler(new Vector3(275,180,210));
						break;	
						case 4:
							transform.rotation = Quaternion.Euler(new Vector3(275,180,180));
						break;	
						case 5:
							transform.rotation = Quaternion.Euler(new Vector3(275,180,150));
						break;	
						case 6:
							transform.rotation = Quaternion.Euler(new Vector3(275,180,120));
						break;	
						case 7:
							transform.rotation = Quaternion.Euler(new Vector3(275,180,90));
						break;
					}
				yield return new WaitForSeconds(SpinSpeed);
			}
	}

	/// <summary>
	/// Same stepping as FlatSpinSequence, but on the Y angle with X and Z held at zero, replacing
	/// the whole rotation at each step.
	/// </summary>
	public IEnumerator SpinSequence()
	{
		while (SpinSwitch == 1)
			{
				if (CurrentSequenceStep < 7){CurrentSequenceStep += 1;}
				else if (CurrentSequenceStep >= 7){CurrentSequenceStep = 1;}
				switch(CurrentSequenceStep)
					{
						case 1:
							transform.rotation = Quaternion.Euler(new Vector3(0,270,0));
						break;	
						case 2:
							transform.rotation = Quaternion.Euler(new Vector3(0,240,0));
						break;	
						case 3:
							transform.rotation = Quaternion.Euler(new Vector3(0,210,0));
						break;	
						case 4:
							transform.rotation = Quaternion.Euler(new Vector3(0,180,0));
						break;	
						case 5:
							transform.rotation = Quaternion.Euler(new Vector3(0,150,0));
						break;	
						case 6:
							transform.rotation = Quaternion.Euler(new Vector3(0,120,0));
						break;	
						case 7:
							transform.rotation = Quaternion.Euler(new Vector3(0,90,0));
						break;

					}
				yield return new WaitForSeconds(SpinSpeed);
			}
	}

		/// <summary>
		/// Shows whatever AnimationStep holds 0.1 s after starting, then enables the renderer. A
		/// change to AnimationStep within that window changes the frame shown.
		/// </summary>
		public IEnumerator SetupSingleFrameDisplay()
    	{
        		yield return new WaitForSeconds(0.1f);
			DisplayFrame();      
			GetComponent<Renderer>().enabled = true;        
    	}


//Animation based messages and effects-
	public void AnimationStart()    //Calls the animation sequence
	{
		// Starts looping the sequence chosen by ChosenSequence. It resets the frame range, stops
		// every coroutine if any invoke is pending on this component, then starts CycleUVs and
		// Deactivate by name. From the second run on, the renderer is shown at once instead of
		// waiting for the first CycleUVs frame.
		SetupAnimation();

		if (IsInvoking () == true)
		{
			StopAllCoroutines();
		}
		if (HasRunBefore == true)
		{
			GetComponent<Renderer>().enabled = true;
		}
		else if (HasRunBefore == false)
		{
			HasRunBefore = true;
		}
		StartCoroutine ("CycleUVs");
		StartCoroutine ("Deactivate");
    } 

	public IEnumerator Deactivate()
    	{
			yield return new WaitForSeconds(TimeToDeactivation);
        		ShutDown();	    
    	}

	/// <summary>
	/// Stops spin loops and all coroutines whenever the object is disabled, so a reused object
	/// starts with none running.
	/// </summary>
	void OnDisable()
	{
		SpinSwitch = 0;
		StopAllCoroutines();
	}
    /// <summary>
    /// Ends an effect from any path: disarms the trigger, stops spinning, parks the mesh on frame
    /// 64, cancels both repeats and every coroutine, then hands the object to
    /// cc.UnspawnMultiEffect. When called from Deactivate or MoveLerp, it also stops that caller,
    /// which has nothing left to run.
    /// </summary>
    public void ShutDown()
    {
		TriggerIsActive = false;
		SpinSwitch = 0;
		AnimationStep = 64;
		DisplayFrame();
		CancelAllRepeatInvokes();
		StopAllCoroutines();
		cc.UnspawnMultiEffect(gameObject);
    }
	/// <summary>
	/// Hides the renderer and sets AnimationStep and EndFrame to the first and last frames of the
	/// chosen row; for sequence 3 that is 17 to 24. An unlisted ChosenSequence leaves both values
	/// as they were.
	/// </summary>
	public void SetupAnimation()
	{
		GetComponent<Renderer>().enabled = false;
		ThisMeshFilter = GetComponent<MeshFilter>();
		mesh = ThisMeshFilter.mesh;

			switch (ChosenSequence)
			{
				case 1:
					AnimationStep = 1;
					EndFrame = 8;
				break;
				case 2:
					AnimationStep = 9;
					EndFrame = 16;
				break;
				case 3:
					AnimationStep = 17;
					EndFrame = 24;
				break;
				case 4:
					AnimationStep = 25;
					EndFrame = 32;
				break;
				case 5:
					AnimationStep = 33;
					EndFrame = 40;
				break;
				case 6:
					AnimationStep = 41;
					EndFrame = 48;
				break;
				// Sequences 7 and 8 start on the last frame of the previous row, so each loops
				// over nine frames: 48 to 56 and 56 to 64.
				case 7:
					AnimationStep = 48;
					EndFrame = 56;
				break;
				case 8:
					AnimationStep = 56;
					EndFrame = 64;
				break;
			}
	}
	/// <summary>
	/// Delay between frames in CycleUVs after its very first pass; identity 1 sets it to 0.05.
	/// </summary>
	public float UserChosenCycleSpeed = 0.25f;    //The speed between frames in an animation
	int ChosenSequence = 1;
	int EndFrame = 8;  //The last frame in the animation sequence chosen
	int AnimationStep = 1;
	float CycleSpeed = 0.1f;  // Cycle start speed is dependent on "Pass Number"
	/// <summary>
	/// Starts at 1 and becomes 2 after the first CycleUVs pass. Nothing resets it, so only the
	/// first pass in this instance's life runs without a delay.
	/// </summary>
	int PassNumber = 1;
	int TimerFlag = 1;
	/// <summary>
	/// Starting a new CycleUVs from the end of the previous one is what makes the animation loop.
	/// The chain stops only when StopAllCoroutines or StopCoroutine("CycleUVs") runs.
	/// </summary>
	public void ReStartCycle()    //When a cycle ends, this restarts it
	{
		StartCoroutine("CycleUVs");
	}
	/// <summary>
	/// Each pass waits, then moves one frame forward, or returns to the range's first frame once
	/// EndFrame is reached, and then starts the next pass. For sequence 1, SetupAnimation puts
	/// AnimationStep at 1, so frames appear as 2, 3, up to 8, then 1, 2 and so on. If AnimationStep
	/// is above EndFrame, neither branch runs and the frame never changes.
	/// </summary>
	public IEnumerator CycleUVs()   //Loops through the animation
	{
		switch (PassNumber)
		 {
			case 1:
				CycleSpeed = 0.0f;
				PassNumber += 1; 
			break;	
			
			case 2:
				CycleSpeed = UserChosenCycleSpeed;
			break;
			case 3:
			break;
		 }
       		// CycleSpeed is read when the wait is created, so a change to UserChosenCycleSpeed
       		// takes effect from the next pass.
       		yield return new WaitForSeconds(CycleSpeed);	

		if (AnimationStep < EndFrame)
			{
				AnimationStep += 1;
				DisplayFrame();
				GetComponent<Renderer>().enabled = true;
			}
		else if (AnimationStep == EndFrame)
			{
				switch (ChosenSequence)
			{
				case 1:
					AnimationStep = 1;
					EndFrame = 8;
				break;
				case 2:
					AnimationStep = 9;
					EndFrame = 16;
				break;
				case 3:
					AnimationStep = 17;
					EndFrame = 24;
				break;
				case 4:
					AnimationStep = 25;
					EndFrame = 32;
				break;
				case 5:
					AnimationStep = 33;
					EndFrame = 40;
				break;
				case 6:
					AnimationStep = 41;
					EndFrame = 48;
				break;
				case 7:
					AnimationStep = 48;
					EndFrame = 56;
				break;
				case 8:
					AnimationStep = 56;
					EndFrame = 64;
				break;
			}
				DisplayFrame();
				GetComponent<Renderer>().enabled = true;
			}	
		ReStartCycle(); 	
	}

	/// <summary>
	/// Only hides the renderer; invokes, coroutines and the return to the pool are left untouched.
	/// </summary>
	public void SelfDestruct()
	{
		GetComponent<Renderer>().enabled = false;
	}

	/// <summary>
	/// One array rewritten on every DisplayFrame call. Each case sets all four corners, so no stale
	/// corner survives a frame change.
	/// </summary>
	[System.NonSerialized]
	public Vector2[] uvs = new Vector2[4];	
	/// <summary>
	/// Maps AnimationStep 1 to 64 onto an 8 by 8 atlas read row by row from the top, each cell
	/// 0.125 wide and high. Frame n sits in column (n - 1) mod 8 and row (n - 1) / 8; frame 58
	/// gives column 1, row 7, so U runs from 0.125 to 0.25 and V from 0 to 0.125. The corners go
	/// top-left, top-right, bottom-left, bottom-right into uvs[1], uvs[2], uvs[3] and uvs[0]. A
	/// step outside 1 to 64 reapplies the array unchanged.
	/// </summary>
	public void DisplayFrame()
	{
		if (ThisMeshFilter.mesh)
			{
				switch (AnimationStep)
				{
						case 1:
					uvs[1] = new Vector2(0.0f,1.0f);    
					uvs[2] = new Vector2(0.125f,1.0f);
					uvs[3] = new Vector2(0.0f,0.875f);
					uvs[0] = new Vector2(0.125f,0.875f);
				break;

				case 2:
					uvs[1] = new Vector2(0.125f,1.0f);    
					uvs[2] = new Vector2(0.25f,1.0f);
					uvs[3] = new Vector2(0.125f,0.875f);
					uvs[0] = new Vector2(0.25f,0.875f);
				break;

				case 3:
					uvs[1] = new Vector2(0.25f,1.0f);    
					uvs[2] = new Vector2(0.375f,1.0f);
					uvs[3] = new Vector2(0.25f,0.875f);
					uvs[0] = new Vector2(0.375f,0.875f);
				break;

				case 4:
					uvs[1] = new Vector2(0.375f,1.0f);    
					uvs[2] = new Vector2(0.5f,1.0f);
					uvs[3] = new Vector2(0.375f,0.875f);
					uvs[0] = new Vector2(0.5f,0.875f);
				break;

				case 5:
					uvs[1] = new Vector2(0.5f,1.0f);    
					uvs[2] = new Vector2(0.625f,1.0f);
					uvs[3] = new Vector2(0.5f,0.875f);
					uvs[0] = new Vector2(0.625f,0.875f);
				break;

				case 6:
					uvs[1] = new Vector2(0.625f,1.0f);    
					uvs[2] = new Vector2(0.75f,1.0f);
					uvs[3] = new Vector2(0.625f,0.875f);
					uvs[0] = new Vector2(0.75f,0.875f);
				break;

				case 7:
					uvs[1] = new Vector2(0.75f,1.0f);    
					uvs[2] = new Vector2(0.875f,1.0f);
					uvs[3] = new Vector2(0.75f,0.875f);
					uvs[0] = new Vector2(0.875f,0.875f);
				break;

				case 8:
					uvs[1] = new Vector2(0.875f,1.0f);    
					uvs[2] = new Vector2(1.0f,1.0f);
					uvs[3] = new Vector2(0.875f,0.875f);
					uvs[0] = new Vector2(1.0f,0.875f);
				break;

				case 9:
					uvs[1] = new Vector2(0.0f,0.875f);    
					uvs[2] = new Vector2(0.125f,0.875f);
					uvs[3] = new Vector2(0.0f,0.75f);
					uvs[0] = new Vector2(0.125f,0.75f);
				break;

				case 10:
					uvs[1] = new Vector2(0.125f,0.875f);    
					uvs[2] = new Vector2(0.25f,0.875f);
					uvs[3] = new Vector2(0.125f,0.75f);
					uvs[0] = new Vector2(0.25f,0.75f);
				break;

				case 11:
					uvs[1] = new Vector2(0.25f,0.875f);    
					uvs[2] = new Vector2(0.375f,0.875f);
					uvs[3] = new Vector2(0.25f,0.75f);
					uvs[0] = new Vector2(0.375f,0.75f);
				break;

				case 12:
					uvs[1] = new Vector2(0.375f,0.875f);    
					uvs[2] = new Vector2(0.5f,0.875f);
					uvs[3] = new Vector2(0.375f,0.75f);
					uvs[0] = new Vector2(0.5f,0.75f);
				break;

				case 13:
					uvs[1] = new Vector2(0.5f,0.875f);    
					uvs[2] = new Vector2(0.625f,0.875f);
					uvs[3] = new Vector2(0.5f,0.75f);
					uvs[0] = new Vector2(0.625f,0.75f);
				break;

				case 14:
					uvs[1] = new Vector2(0.625f,0.875f);    
					uvs[2] = new Vector2(0.75f,0.875f);
					uvs[3] = new Vector2(0.625f,0.75f);
					uvs[0] = new Vector2(0.75f,0.75f);
				break;

				case 15:
					uvs[1] = new Vector2(0.75f,0.875f);    
					uvs[2] = new Vector2(0.875f,0.875f);
					uvs[3] = new Vector2(0.75f,0.75f);
					uvs[0] = new Vector2(0.875f,0.75f);
				break;

				case 16:
					uvs[1] = new Vector2(0.875f,0.875f);    
					uvs[2] = new Vector2(1.0f,0.875f);
					uvs[3] = new Vector2(0.875f,0.75f);
					uvs[0] = new Vector2(1.0f,0.75f);
				break;				
case 17:
					uvs[1] = new Vector2(0.0f,0.75f);    
					uvs[2] = new Vector2(0.125f,0.75f);
					uvs[3] = new Vector2(0.0f,0.625f);
					uvs[0] = new Vector2(0.125f,0.625f);
				break;

				case 18:
					uvs[1] = new Vector2(0.125f,0.75f);    
					uvs[2] = new Vector2(0.25f,0.75f);
					uvs[3] = new Vector2(0.125f,0.625f);
					uvs[0] = new Vector2(0.25f,0.625f);
				break;

				case 19:
					uvs[1] = new Vector2(0.25f,0.75f);    
					uvs[2] = new Vector2(0.375f,0.75f);
					uvs[3] = new Vector2(0.25f,0.625f);
					uvs[0] = new Vector2(0.375f,0.625f);
				break;

				case 20:
					uvs[1] = new Vector2(0.375f,0.75f);    
					uvs[2] = new Vector2(0.5f,0.75f);
					uvs[3] = new Vector2(0.375f,0.625f);
					uvs[0] = new Vector2(0.5f,0.625f);
				break;

				case 21:
					uvs[1] = new Vector2(0.5f,0.75f);    
					uvs[2] = new Vector2(0.625f,0.75f);
					uvs[3] = new Vector2(0.5f,0.625f);
					uvs[0] = new Vector2(0.625f,0.625f);
				break;

				case 22:
					uvs[1] = new Vector2(0.625f,0.75f);    
					uvs[2] = new Vector2(0.75f,0.75f);
					uvs[3] = new Vector2(0.625f,0.625f);
					uvs[0] = new Vector2(0.75f,0.625f);
				break;

				case 23:
					uvs[1] = new Vector2(0.75f,0.75f);    
					uvs[2] = new Vector2(0.875f,0.75f);
					uvs[3] = new Vector2(0.75f,0.625f);
					uvs[0] = new Vector2(0.875f,0.625f);
				break;

				case 24:
					uvs[1] = new Vector2(0.875f,0.75f);    
					uvs[2] = new Vector2(1.0f,0.75f);
					uvs[3] = new Vector2(0.875f,0.625f);
					uvs[0] = new Vector2(1.0f,0.625f);
				break;	
case 25:
					uvs[1] = new Vector2(0.0f,0.625f);    
					uvs[2] = new Vector2(0.125f,0.625f);
					uvs[3] = new Vector2(0.0f,0.5f);
					uvs[0] = new Vector2(0.125f,0.5f);
				break;

				case 26:
					uvs[1] = new Vector2(0.125f,0.625f);    
					uvs[2] = new Vector2(0.25f,0.625f);
					uvs[3] = new Vector2(0.125f,0.5f);
					uvs[0] = new Vector2(0.25f,0.5f);
				break;

				case 27:
					uvs[1] = new Vector2(0.25f,0.625f);    
					uvs[2] = new Vector2(0.375f,0.625f);
					uvs[3] = new Vector2(0.25f,0.5f);
					uvs[0] = new Vector2(0.375f,0.5f);
				break;

				case 28:
					uvs[1] = new Vector2(0.375f,0.625f);    
					uvs[2] = new Vector2(0.5f,0.625f);
					uvs[3] = new Vector2(0.375f,0.5f);
					uvs[0] = new Vector2(0.5f,0.5f);
				break;

				case 29:
					uvs[1] = new Vector2(0.5f,0.625f);    
					uvs[2] = new Vector2(0.625f,0.625f);
					uvs[3] = new Vector2(0.5f,0.5f);
					uvs[0] = new Vector2(0.625f,0.5f);
				break;

				case 30:
					uvs[1] = new Vector2(0.625f,0.625f);    
					uvs[2] = new Vector2(0.75f,0.625f);
					uvs[3] = new Vector2(0.625f,0.5f);
					uvs[0] = new Vector2(0.75f,0.5f);
				break;

				case 31:
					uvs[1] = new Vector2(0.75f,0.625f);    
					uvs[2] = new Vector2(0.875f,0.625f);
					uvs[3] = new Vector2(0.75f,0.5f);
					uvs[0] = new Vector2(0.875f,0.5f);
				break;

				case 32:
					uvs[1] = new Vector2(0.875f,0.625f);    
					uvs[2] = new Vector2(1.0f,0.625f);
					uvs[3] = new Vector2(0.875f,0.5f);
					uvs[0] = new Vector2(1.0f,0.5f);
				break;				
case 33:
					uvs[1] = new Vector2(0.0f,0.5f);    
					uvs[2] = new Vector2(0.125f,0.5f);
					uvs[3] = new Vector2(0.0f,0.375f);
					uvs[0] = new Vector2(0.125f,0.375f);
				break;

				case 34:
					uvs[1] = new Vector2(0.125f,0.5f);    
					uvs[2] = new Vector2(0.25f,0.5f);
					uvs[3] = new Vector2(0.125f,0.375f);
					uvs[0] = new Vector2(0.25f,0.375f);
				break;

				case 35:
					uvs[1] = new Vector2(0.25f,0.5f);    
					uvs[2] = new Vector2(0.375f,0.5f);
					uvs[3] = new Vector2(0.25f,0.375f);
					uvs[0] = new Vector2(0.375f,0.375f);
				break;

				case 36:
					uvs[1] = new Vector2(0.375f,0.5f);    
					uvs[2] = new Vector2(0.5f,0.5f);
					uvs[3] = new Vector2(0.375f,0.375f);
					uvs[0] = new Vector2(0.5f,0.375f);
				break;

				case 37:
					uvs[1] = new Vector2(0.5f,0.5f);    
					uvs[2] = new Vector2(0.625f,0.5f);
					uvs[3] = new Vector2(0.5f,0.375f);
					uvs[0] = new Vector2(0.625f,0.375f);
				break;

				case 38:
					uvs[1] = new Vector2(0.625f,0.5f);    
					uvs[2] = new Vector2(0.75f,0.5f);
					uvs[3] = new Vector2(0.625f,0.375f);
					uvs[0] = new Vector2(0.75f,0.375f);
				break;

				case 39:
					uvs[1] = new Vector2(0.75f,0.5f);    
					uvs[2] = new Vector2(0.875f,0.5f);
					uvs[3] = new Vector2(0.75f,0.375f);
					uvs[0] = new Vector2(0.875f,0.375f);
				break;

				case 40:
					uvs[1] = new Vector2(0.875f,0.5f);    
					uvs[2] = new Vector2(1.0f,0.5f);
					uvs[3] = new Vector2(0.875f,0.375f);
					uvs[0] = new Vector2(1.0f,0.375f);
				break;	
case 41:
					uvs[1] = new Vector2(0.0f,0.375f);    
					uvs[2] = new Vector2(0.125f,0.375f);
					uvs[3] = new Vector2(0.0f,0.25f);
					uvs[0] = new Vector2(0.125f,0.25f);
				break;

				case 42:
					uvs[1] = new Vector2(0.125f,0.375f);    
					uvs[2] = new Vector2(0.25f,0.375f);
					uvs[3] = new Vector2(0.125f,0.25f);
					uvs[0] = new Vector2(0.25f,0.25f);
				break;

				case 43:
					uvs[1] = new Vector2(0.25f,0.375f);    
					uvs[2] = new Vector2(0.375f,0.375f);
					uvs[3] = new Vector2(0.25f,0.25f);
					uvs[0] = new Vector2(0.375f,0.25f);
				break;

				case 44:
					uvs[1] = new Vector2(0.375f,0.375f);    
					uvs[2] = new Vector2(0.5f,0.375f);
					uvs[3] = new Vector2(0.375f,0.25f);
					uvs[0] = new Vector2(0.5f,0.25f);
				break;

				case 45:
					uvs[1] = new Vector2(0.5f,0.375f);    
					uvs[2] = new Vector2(0.625f,0.375f);
					uvs[3] = new Vector2(0.5f,0.25f);
					uvs[0] = new Vector2(0.625f,0.25f);
				break;

				case 46:
					uvs[1] = new Vector2(0.625f,0.375f);    
					uvs[2] = new Vector2(0.75f,0.375f);
					uvs[3] = new Vector2(0.625f,0.25f);
					uvs[0] = new Vector2(0.75f,0.25f);
				break;

				case 47:
					uvs[1] = new Vector2(0.75f,0.375f);    
					uvs[2] = new Vector2(0.875f,0.375f);
					uvs[3] = new Vector2(0.75f,0.25f);
					uvs[0] = new Vector2(0.875f,0.25f);
				break;

				case 48:
					uvs[1] = new Vector2(0.875f,0.375f);    
					uvs[2] = new Vector2(1.0f,0.375f);
					uvs[3] = new Vector2(0.875f,0.25f);
					uvs[0] = new Vector2(1.0f,0.25f);
				break;				
case 49:
					uvs[1] = new Vector2(0.0f,0.25f);    
					uvs[2] = new Vector2(0.125f,0.25f);
					uvs[3] = new Vector2(0.0f,0.125f);
					uvs[0] = new Vector2(0.125f,0.125f);
				break;

				case 50:
					uvs[1] = new Vector2(0.125f,0.25f);    
					uvs[2] = new Vector2(0.25f,0.25f);
					uvs[3] = new Vector2(0.125f,0.125f);
					uvs[0] = new Vector2(0.25f,0.125f);
				break;

				case 51:
					uvs[1] = new Vector2(0.25f,0.25f);    
					uvs[2] = new Vector2(0.375f,0.25f);
					uvs[3] = new Vector2(0.25f,0.125f);
					uvs[0] = new Vector2(0.375f,0.125f);
				break;

				case 52:
					uvs[1] = new Vector2(0.375f,0.25f);    
					uvs[2] = new Vector2(0.5f,0.25f);
					uvs[3] = new Vector2(0.375f,0.125f);
					uvs[0] = new Vector2(0.5f,0.125f);
				break;

				case 53:
					uvs[1] = new Vector2(0.5f,0.25f);    
					uvs[2] = new Vector2(0.625f,0.25f);
					uvs[3] = new Vector2(0.5f,0.125f);
					uvs[0] = new Vector2(0.625f,0.125f);
				break;

				case 54:
					uvs[1] = new Vector2(0.625f,0.25f);    
					uvs[2] = new Vector2(0.75f,0.25f);
					uvs[3] = new Vector2(0.625f,0.125f);
					uvs[0] = new Vector2(0.75f,0.125f);
				break;

				case 55:
					uvs[1] = new Vector2(0.75f,0.25f);    
					uvs[2] = new Vector2(0.875f,0.25f);
					uvs[3] = new Vector2(0.75f,0.125f);
					uvs[0] = new Vector2(0.875f,0.125f);
				break;

				case 56:
					uvs[1] = new Vector2(0.875f,0.25f);    
					uvs[2] = new Vector2(1.0f,0.25f);
					uvs[3] = new Vector2(0.875f,0.125f);
					uvs[0] = new Vector2(1.0f,0.125f);
				break;
				case 57:
					uvs[1] = new Vector2(0.0f,0.125f);    
					uvs[2] = new Vector2(0.125f,0.125f);
					uvs[3] = new Vector2(0.0f,0.0f);
					uvs[0] = new Vector2(0.125f,0.0f);
				break;

				case 58:
					uvs[1] = new Vector2(0.125f,0.125f);    
					uvs[2] = new Vector2(0.25f,0.125f);
					uvs[3] = new Vector2(0.125f,0.0f);
					uvs[0] = new Vector2(0.25f,0.0f);
				break;

				case 59:
					uvs[1] = new Vector2(0.25f,0.125f);    
					uvs[2] = new Vector2(0.375f,0.125f);
					uvs[3] = new Vector2(0.25f,0.0f);
					uvs[0] = new Vector2(0.375f,0.0f);
				break;

				case 60:
					uvs[1] = new Vector2(0.375f,0.125f);    
					uvs[2] = new Vector2(0.5f,0.125f);
					uvs[3] = new Vector2(0.375f,0.0f);
					uvs[0] = new Vector2(0.5f,0.0f);
				break;

				case 61:
					uvs[1] = new Vector2(0.5f,0.125f);    
					uvs[2] = new Vector2(0.625f,0.125f);
					uvs[3] = new Vector2(0.5f,0.0f);
					uvs[0] = new Vector2(0.625f,0.0f);
				break;

				case 62:
					uvs[1] = new Vector2(0.625f,0.125f);    
					uvs[2] = new Vector2(0.75f,0.125f);
					uvs[3] = new Vector2(0.625f,0.0f);
					uvs[0] = new Vector2(0.75f,0.0f);
				break;

				case 63:
					uvs[1] = new Vector2(0.75f,0.125f);    
					uvs[2] = new Vector2(0.875f,0.125f);
					uvs[3] = new Vector2(0.75f,0.0f);
					uvs[0] = new Vector2(0.875f,0.0f);
				break;

				case 64:
					uvs[1] = new Vector2(0.875f,0.125f);    
					uvs[2] = new Vector2(1.0f,0.125f);
					uvs[3] = new Vector2(0.875f,0.0f);
					uvs[0] = new Vector2(1.0f,0.0f);
				break;				



    				}

			// The array has four entries, so the mesh is expected to have exactly four vertices in
			// the order the corners above assume.
			mesh.uv = uvs;
			}
	}

}

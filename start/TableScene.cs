/*
 * Builds every object of the pinball table scene through GameStart.Make, with three helpers: Zone
 * makes a trigger box, Solid a blocking tagged box and Pose an empty oriented marker. Build
 * creates the controllers and camera first, then the balls, playfield parts, lanes, reporters,
 * targets, waypoints and decorations, and finally the pool prefabs. It ends with GameStart.Link
 * and the Aliases table, which fill each script's empty public fields from these objects by name.
 * Every object a script needs must therefore exist before that call and keep the name that the
 * field, or its alias, expects.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the table scene in code: the controllers, the camera and its poses, the balls, the
/// flippers and plunger, the lanes, lights, targets, waypoints and zones, and the pool prefabs.
/// Positions are in the table's own units, where the board is about half a unit across.
/// </summary>
public static class TableScene {

	// Fields whose object has another name.
	static readonly Dictionary<string, string> Aliases = new Dictionary<string, string> {
		{ "MultiEffectPrefab", "MultiEffect" }, { "MultiEffectLargePrefab", "MultiEffectLarge" },
		{ "MovingTarget01Prefab", "MovingTarget01" }, { "TeleportTargetPrefab", "TeleportTarget" },
		{ "PinBallPELLATOR01", "PinBall01" }, { "PinBallPELLATOR02", "PinBall02" }, { "PinBallPELLATOR03", "PinBall03" },
		{ "PinBallPELLATOR04", "PinBall04" }, { "PinBallPELLATOR05", "PinBall05" },
		{ "RabbitWandTip", "WandTip" }, { "MainCameraTransform", "Main Camera" }, { "MainCamera", "Main Camera" },
		{ "cc", "CentralController" }, { "ScoreBoardScript", "ScoreBoard" }, { "TurnOffColliderScript", "LowRightOuterLaneTrigger" },
	};

	// The lane triggers in the order of their numbers, 1 to 15, and where they lie.
	static readonly string[] Lanes = {
		"LowLeftInnerLane", "LowLeftOuterLane", "LowRightInnerLane", "LowRightOuterLane", "MidLeftLane",
		"MidRightInnerLane", "MidRightOuterLane", "TopLane1", "TopLane2", "TopLane3", "TopLane4",
		"TopLeftMegaLaneEntry", "UpLeftOuterLane", "UpRightInnerLane", "UpRightOuterLane" };
	/// <summary>
	/// This array is parallel to Lanes: entry i is the spot of lane number i + 1. The loop below
	/// indexes both arrays by the same i up to Lanes.Length, so both must keep 15 entries in the
	/// same order.
	/// </summary>
	static readonly Vector3[] LanePositions = {
		new Vector3(-0.183f, -0.006f, -0.238f), new Vector3(-0.232f, -0.005f, -0.223f), new Vector3(0.235f, -0.007f, -0.239f),
		new Vector3(0.280f, -0.001f, -0.204f), new Vector3(-0.232f, 0.015f, 0.003f), new Vector3(0.200f, 0.020f, 0.050f),
		new Vector3(0.250f, 0.020f, 0.080f), new Vector3(-0.090f, 0.070f, 0.450f), new Vector3(-0.030f, 0.070f, 0.450f),
		new Vector3(0.030f, 0.070f, 0.450f), new Vector3(0.090f, 0.070f, 0.450f), new Vector3(-0.079f, 0.061f, 0.525f),
		new Vector3(-0.230f, 0.042f, 0.304f), new Vector3(0.180f, 0.050f, 0.320f), new Vector3(0.230f, 0.050f, 0.350f) };

	/// <summary>
	/// These lights are all placed at the same spot, (0, 0.05, 0.25); scripts reach them only by
	/// name.
	/// </summary>
	static readonly string[] OtherLights = {
		"UpLeftCircBumpBottomRing", "UpLeftCircBumpTopRing", "UpRightCircBumpBottomRing", "UpRightCircBumpTopRing",
		"RabbitUnderHatLight", "LeftLowGuideLight", "RightLowGuideLight", "LeftMidGuideLight" };

	/// <summary>
	/// A trigger box 0.04 units on a side. The collider is added after the scripts, and isTrigger
	/// is set so that it reports entries rather than blocking.
	/// </summary>
	static GameObject Zone (string name, Vector3 position, params Type[] scripts) {
		GameObject zone = GameStart.Make(name, position, scripts);
		zone.AddComponent<BoxCollider>().isTrigger = true;
		zone.transform.localScale = new Vector3(0.04f, 0.04f, 0.04f);
		return zone;
	}

	/// <summary>
	/// A blocking box of the same 0.04 size. Passing "Untagged" leaves it without a meaningful tag.
	/// </summary>
	static GameObject Solid (string name, Vector3 position, string tag, params Type[] scripts) {
		GameObject solid = GameStart.Make(name, position, scripts);
		solid.AddComponent<BoxCollider>();
		solid.transform.localScale = new Vector3(0.04f, 0.04f, 0.04f);
		solid.tag = tag;
		return solid;
	}

	/// <summary>
	/// An empty object whose only use is its position and rotation, read by scripts linked to it by
	/// name.
	/// </summary>
	static GameObject Pose (string name, Vector3 position, Vector3 angles) {
		GameObject pose = GameStart.Make(name, position);
		pose.transform.rotation = Quaternion.Euler(angles);
		return pose;
	}

	public static void Build () {
		GameStart.Make("MCP", Vector3.zero, typeof(MCPDDD));
		GameStart.Make("CentralController", Vector3.zero, typeof(CentralControllerScript));
		// The camera starts exactly at pose CameraPos00 (same position and 28.98° tilt), so the
		// opening view matches pose 0.
		GameObject mainCamera = GameStart.MainCamera(new Vector3(0.032f, 0.297f, -0.662f)).gameObject;
		mainCamera.transform.rotation = Quaternion.Euler(28.98f, 0, 0);
		// All four camera scripts sit on the one camera object, so Link's fallback to "the
		// component on the owner's own object" can join them to one another.
		foreach (Type type in new[] { typeof(MainCameraPELLATOR), typeof(LightShowPELLATOR), typeof(CameraShakePELLATOR), typeof(CameraControllerPELLATOR) }) {
			mainCamera.AddComponent(type);
		}
		// The poses: main view, plunger view, board top, far above the board, and two spares.
		Pose("CameraPos00", new Vector3(0.032f, 0.297f, -0.662f), new Vector3(28.98f, 0, 0));
		Pose("CameraPos01", new Vector3(0.300f, 0.150f, -0.850f), new Vector3(20f, 0, 0));
		Pose("CameraPos02", new Vector3(0.000f, 0.450f, 0.050f), new Vector3(60f, 0, 0));
		Pose("CameraPos03", new Vector3(0.000f, 1.200f, -0.400f), new Vector3(70f, 0, 0));
		Pose("CameraPos04", new Vector3(-0.300f, 0.300f, -0.600f), new Vector3(30f, 20f, 0));
		Pose("CameraPos05", new Vector3(0.300f, 0.300f, -0.600f), new Vector3(30f, -20f, 0));

		// The balls: no solver holds them on the tilted board, so they feel no gravity here and
		// sit where the commands put them.
		for (int i = 1; i <= 5; i++) {
			// All five balls start on the same spot as ReSpawnZone in the plunger lane; the
			// aliases PinBallPELLATOR01 to 05 map fields to these objects.
			GameObject ball = GameStart.Make("PinBall0" + i, new Vector3(0.337f, 0.017f, -0.62f), typeof(Renderer), typeof(Rigidbody), typeof(TrailRenderer), typeof(BoxCollider), typeof(PinBallPELLATOR));
			ball.tag = "PinBall";
			ball.transform.localScale = new Vector3(0.027f, 0.027f, 0.027f);
			ball.GetComponent<Rigidbody>().useGravity = false;
			ball.GetComponent<TrailRenderer>().time = 0.19f;
		}
		// The black fade quad sits just in front of the main camera's starting position.
		GameObject fade = GameStart.Make("BlackCameraFadeIn", new Vector3(0.032f, 0.29f, -0.64f), typeof(Renderer), typeof(GameFadeInPELLATOR));
		fade.GetComponent<Renderer>().sharedMaterial.color = Color.black;
		GameStart.Make("ReSpawnZone", new Vector3(0.337f, 0.017f, -0.62f));
		GameStart.Make("DevBallTransport", new Vector3(0f, 0.03f, 0.2f));
		GameStart.Make("LeftFlipper", new Vector3(-0.09f, 0.0f, -0.33f), typeof(HingeJoint), typeof(LeftFlipperPELLATOR));
		GameStart.Make("RightFlipper", new Vector3(0.07f, 0.0f, -0.33f), typeof(HingeJoint), typeof(RightFlipperPELLATOR));
		GameObject board = GameStart.Make("ScoreBoard", new Vector3(0.85f, 0.96f, 0), typeof(LegacyGUIText), typeof(ScoreBoardPELLATOR));
		board.GetComponent<LegacyGUIText>().anchor = TextAnchor.UpperCenter;
		GameStart.Make("MainPlunger", new Vector3(0.337f, 0.015f, -0.656f), typeof(PlungerPELLATOR));
		// The block sits across the plunger lane at z -0.45, between LaunchZone (-0.6) and
		// ChuteDetector (0.3).
		Solid("ChuteBlock", new Vector3(0.337f, 0.02f, -0.45f), "Untagged", typeof(ChuteBlockPELLATOR));
		Zone("LaunchZone", new Vector3(0.337f, 0.017f, -0.6f), typeof(LaunchZonePELLATOR));
		Zone("ChuteDetector", new Vector3(0.337f, 0.03f, 0.3f), typeof(ChuteDetectorPELLATOR));
		Zone("GutterZone", new Vector3(0f, -0.02f, -0.45f), typeof(GutterZoneDetectorPELLATOR));
		GameStart.Make("SoundPlayer", Vector3.zero, typeof(AudioSource), typeof(SoundPlayerPELLATOR), typeof(ChimeSoundPlayerPELLATOR));
		GameStart.Make("MusicPlayer", Vector3.zero, typeof(AudioSource), typeof(MusicPlayerPELLATOR));
		GameStart.Make("TargetControlMaster", Vector3.zero, typeof(TargetControlScript), typeof(MovingTargetManagerScriptPELLATOR), typeof(WayPointMasterScriptPELLATOR));

		// Lanes 1 to 15 and their lights; lane 4 (the right outlane) has its own script.
		for (int i = 0; i < Lanes.Length; i++) {
			// Index 3 is lane number 4, LowRightOuterLane, which gets LowRightOutLaneScript
			// instead of GenericTriggerScript.
			GameObject lane = i == 3
				? Zone(Lanes[i] + "Trigger", LanePositions[i], typeof(LowRightOutLaneScript))
				: Zone(Lanes[i] + "Trigger", LanePositions[i], typeof(GenericTriggerScript));
			// This check skips lane 4, where GetComponent<GenericTriggerScript> would return null.
			if (i != 3) {
				// Trigger numbers run from 1 to 15: i = 0 (LowLeftInnerLane) gets 1, and i = 14
				// (UpRightOuterLane) gets 15.
				lane.GetComponent<GenericTriggerScript>().ThisTriggerNumber = i + 1;
			}
			// Each light sits 0.005 above and 0.03 beyond its trigger; for example, TopLane1 at
			// (-0.09, 0.07, 0.45) puts its light at (-0.09, 0.075, 0.48).
			GameStart.Make(Lanes[i] + "Light", LanePositions[i] + new Vector3(0, 0.005f, 0.03f), typeof(Renderer), typeof(LightDisplayScriptPELLATOR));
		}
		// The gate above the right outlane, which the outlane drops for a moment after a catch.
		Solid("LowRightOutLaneGate", LanePositions[3] + new Vector3(0, 0, 0.05f), "Untagged", typeof(TurnOffColliderScript));
		// This loop creates every object that OtherLights names, all at one spot.
		foreach (string light in OtherLights) {
			GameStart.Make(light, new Vector3(0, 0.05f, 0.25f), typeof(Renderer), typeof(LightDisplayScriptPELLATOR));
		}
		// Bumpers and guides that report hits 16, 17 and 19 to 22; the rabbit reports 18.
		string[] reporters = { "UpLeftCircBumper", "UpRightCircBumper", "", "LeftLowGuide", "RightLowGuide", "LeftMidGuide", "RightMidGuide" };
		// Three parallel arrays. Entry i reports number 16 + i, and the empty entry at index 2
		// leaves 18 free for the rabbit. For example, LeftLowGuide at i = 3 reports 19, and
		// RightMidGuide at i = 6 reports 22. The circular bumpers are tagged BumperForce2 and the
		// low guides BumperForce1.
		string[] tags = { "BumperForce2", "BumperForce2", "", "BumperForce1", "BumperForce1", "Untagged", "Untagged" };
		Vector3[] spots = { new Vector3(-0.012f, 0.079f, 0.303f), new Vector3(0.123f, 0.070f, 0.203f), Vector3.zero,
			new Vector3(-0.15f, 0.01f, -0.2f), new Vector3(0.15f, 0.01f, -0.2f), new Vector3(-0.2f, 0.02f, 0.0f), new Vector3(0.2f, 0.02f, 0.0f) };
		for (int i = 0; i < reporters.Length; i++) {
			if (reporters[i] != "") {
				Solid(reporters[i], spots[i], tags[i], typeof(GenericColliderReportScriptPELLATOR)).GetComponent<GenericColliderReportScriptPELLATOR>().ThisTriggerNumber = 16 + i;
			}
		}
		// The rabbit's collider is a separate Solid placed at the rabbit's position.
		GameObject rabbit = GameStart.Make("Rabbit", new Vector3(0.05f, 0.05f, 0.35f), typeof(Animation), typeof(RabbitInHatScript));
		Solid("RabbitCollider", rabbit.transform.position, "Untagged", typeof(RabbitColliderScript));
		GameStart.Make("WandTip", new Vector3(0.07f, 0.09f, 0.33f));
		foreach (string letter in new[] { "D", "E", "M", "O", "N", "S" }) {
			// x is -0.2 + 0.03 times the letter's index in "DEMONS", so D sits at -0.2 and S at
			// -0.05, and TargetNumber runs from 1 (D) to 6 (S). A repeated letter would get the
			// first index twice.
			Solid("DropTarget" + letter, new Vector3(-0.2f + 0.03f * "DEMONS".IndexOf(letter), 0.02f, 0.15f), "Untagged", typeof(Renderer), typeof(DropTargetScriptPELLATOR))
				.GetComponent<DropTargetScriptPELLATOR>().TargetNumber = "DEMONS".IndexOf(letter) + 1;
		}

		// The waypoint graph that the hats and the card target follow, and the other places.
		for (int i = 1; i <= 14; i++) {
			// The objects are named WayPoint01 to WayPoint14. The x value is 0.18·t/(1+|t|) with t
			// = tan(0.45i), which keeps |x| below 0.18; z steps by 0.04 from -0.06 to 0.46. For
			// example, i = 1 gives t ≈ 0.483 and x ≈ 0.059.
			GameStart.Make("WayPoint" + i.ToString("00"), new Vector3(0.18f * Mathf.Tan(i * 0.45f) / (1f + Mathf.Abs(Mathf.Tan(i * 0.45f))), 0.03f, -0.1f + 0.04f * i));
		}
		GameStart.Make("HoldingPosition", new Vector3(0f, -1f, 0f));
		for (int i = 1; i <= 3; i++) {
			GameStart.Make("BSpawn0" + i, new Vector3(-0.1f + 0.1f * (i - 1), 0.02f, 0.1f));
		}
		GameStart.Make("TeleDestination01", new Vector3(-0.1f, 0.05f, 0.45f));
		// The card target starts at the holding position (0, -1, 0), below the board.
		Zone("CardTarget", new Vector3(0f, -1f, 0f), typeof(Renderer), typeof(CycleTargetScript));
		Zone("BallDetector01", new Vector3(-0.2f, 0.03f, 0.2f), typeof(BallDetector01PELLATOR));
		Zone("BallDetector02", new Vector3(-0.2f, 0.03f, 0.26f), typeof(BallDetector02PELLATOR));
		Zone("TeleportZone", new Vector3(0.22f, 0.04f, 0.25f), typeof(BallTeleportPELLATOR));
		Zone("CatchAndRelease", new Vector3(-0.05f, 0.06f, 0.52f), typeof(CatchAndReleasePELLATOR));
		Zone("PBZoneTop", new Vector3(0f, 0.06f, 0.4f));
		// A tagged blocking box with no scripts of its own.
		Solid("ForbiddenZone", new Vector3(0.3f, 0.08f, 0.6f), "ForbiddenZone");

		// The modes, the machine, the backdrop and the spinning and facing decorations.
		GameStart.Make("DarkModeController", Vector3.zero, typeof(DarkModeControllerPELLATORScript));
		GameStart.Make("MainMachine", new Vector3(0, -0.01f, 0), typeof(Renderer), typeof(MainMachinePELLATORScript));
		GameObject stars = GameStart.Make("BGStarfield", new Vector3(0, -1f, 2f), typeof(Renderer), typeof(BGStarfieldControl), typeof(BGStarfieldScript), typeof(StarFieldSpinScript));
		// Make gives each Renderer a new Quad mesh, so widening these bounds to 2 units affects
		// only the starfield.
		stars.GetComponent<MeshFilter>().sharedMesh.bounds = new Bounds(Vector3.zero, new Vector3(2, 2, 2));
		GameStart.Make("BGScreenFrame", new Vector3(0, 0.3f, -0.5f), typeof(Renderer), typeof(BGScreenFrameScript));
		GameStart.Make("iPadStartPosition", new Vector3(0, 0.4f, -0.5f));
		GameStart.Make("iPadEndPosition", new Vector3(0, 0.2f, -0.5f));
		GameStart.Make("iP4StartPosition", new Vector3(0, 0.4f, -0.5f));
		GameStart.Make("iP4EndPosition", new Vector3(0, 0.2f, -0.5f));
		// The spinners sit just above the circle spinners at y 0.07, at the same x and z.
		GameStart.Make("MasterSpinnerLeft", new Vector3(-0.12f, 0.07518088f, 0.25f), typeof(Renderer), typeof(MasterSpinnerScript));
		GameStart.Make("MasterSpinnerRight", new Vector3(0.12f, 0.07518088f, 0.25f), typeof(Renderer), typeof(MasterSpinnerScript));
		Solid("CircleSpinnerBlue", new Vector3(-0.12f, 0.07f, 0.25f), "Untagged", typeof(Renderer), typeof(CircleSpinnerBlueScript));
		Solid("CircleSpinnerRed", new Vector3(0.12f, 0.07f, 0.25f), "Untagged", typeof(Renderer), typeof(CircleSpinnerRedScript));
		GameStart.Make("RabbitBillboard", new Vector3(0.05f, 0.08f, 0.36f), typeof(Renderer), typeof(FaceCameraPELLATOR));
		GameStart.Make("LightPanel", new Vector3(0f, 0.1f, 0.6f), typeof(Renderer), typeof(DirectFrameCallScript));

		// The pool prefabs and the pause overlay.
		GameStart.Prefab("MultiEffect", typeof(Renderer), typeof(MultiEffectScript));
		GameStart.Prefab("MultiEffectLarge", typeof(Renderer), typeof(multieffectlarge));
		GameStart.Prefab("MovingTarget01", typeof(Renderer), typeof(BoxCollider), typeof(AnimationCyclePlayerPELLATOR), typeof(MovingTarget1ScriptPELLATOR)).GetComponent<BoxCollider>().isTrigger = true;
		GameStart.Prefab("TeleportTarget", typeof(Renderer), typeof(BoxCollider), typeof(AnimationCyclePlayerPELLATOR), typeof(TeleportTargetScript)).GetComponent<BoxCollider>().isTrigger = true;
		GameStart.Prefab("PauseObject", typeof(PauseObjectScript)).tag = "PauseObject";
		// Link with the alias table: for example, a field named cc resolves to CentralController,
		// and MainCamera to "Main Camera".
		GameStart.Link(Aliases);
	}
}

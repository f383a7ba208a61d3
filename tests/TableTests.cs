/*
 * Plays the pinball table through the same command player as the menu tests: Table goes from the
 * menu click to a running game, and Launched then fires the first ball up the plunger chute so the
 * flippers answer. Assertions read score and lives from ScoreBoardPELLATOR's static fields,
 * objects and their components by name, the sound player's list of one-shot clips, pooled copies
 * counted by their "(Clone)" name, and the sprite-sheet frame a light shows. Tests run one after
 * another because these fields, Time and Input are static and shared.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TableTests
{
	// From the menu to the table, one second past the new game.
	static MCPDDD Table(string more = "")
	{
		// The fixed seed keeps random outcomes repeatable; 2.1 s covers the menu's delayed load
		// and 1.5 s the wait before the new game begins.
		Game.Play("seed 7; click PlayButton; wait 2.1; wait 1.5; " + more);
		return Game.Get<MCPDDD>("MCP");
	}

	// A ball launched from the plunger and in play, flippers on.
	static MCPDDD Launched(string more = "")
	{
		// Holding space for 1 s pulls the plunger; entering ChuteDetector afterwards moves
		// InputMode from 2 to 1, as T2 checks, so the flippers respond.
		return Table("enter PinBall01 LaunchZone; down space; wait 1; up space; enter PinBall01 ChuteDetector; " + more);
	}

	static int Score { get { return ScoreBoardPELLATOR.Score; } }
	static Vector3 Position(string name) { return Engine.Get(name).transform.position; }
	static Vector3 Velocity(string name) { return Game.Get<Rigidbody>(name).linearVelocity; }
	static float Hinge(string name) { return Game.Get<HingeJoint>(name).spring.targetPosition; }
	static string Clip(string name) { return Game.Get<AudioSource>(name).clip.name; }
	/// <summary>
	/// OneShots keeps every clip played so far, so an earlier clip stays listed; T7 clears it
	/// before checking that a sound is not played.
	/// </summary>
	static bool Played(string clip) { return Game.Get<AudioSource>("SoundPlayer").OneShots.Contains(clip); }

	// The sheet frame (1 to 64) that a quad shows, from its top-left uv.
	static int Frame(string name) { return Frame(Engine.Get(name)); }

	static int Frame(GameObject shown)
	{
		Vector2 topLeft = shown.GetComponent<MeshFilter>().sharedMesh.uv[1];
		// uv[1] is the top-left corner of a frame 0.125 wide and tall in an 8 by 8 sheet. For
		// example uv (0.375, 0.625) gives column 3 and row (1 - 0.625) / 0.125 = 3, so frame 3 + 8
		// * 3 + 1 = 28.
		return Mathf.RoundToInt(topLeft.x / 0.125f) + 8 * Mathf.RoundToInt((1f - topLeft.y) / 0.125f) + 1;
	}

	static int ActiveCopies(string prefab) { return Active(prefab).Length; }
	/// <summary>
	/// Returned pool objects are only deactivated, as the pool tests show, so inactive clones are
	/// left out of the count.
	/// </summary>
	static GameObject[] Active(string prefab) { return Engine.SceneObjects.Where(g => g.name == prefab + "(Clone)" && g.activeSelf).ToArray(); }

	[Fact]
	public void T1NewGameStartsAfterOneSecond()
	{
		Game.Play("click PlayButton; wait 2.1; wait 0.8");
		// 0.8 s after the table loads the ball is still hidden and the fade cover opaque; by 1.5 s
		// the game has started.
		Assert.False(Engine.Get("PinBall01").activeSelf);
		Assert.Equal(1f, Game.Get<Renderer>("BlackCameraFadeIn").material.color.a, 2);
		Game.More("wait 0.7; screen");
		MCPDDD mcp = Game.Get<MCPDDD>("MCP");
		Assert.Equal(0, Score);
		Assert.Equal(2, ScoreBoardPELLATOR.Lives);
		Assert.Equal("Score:\n0\nBalls\n2\n", Game.Get<LegacyGUIText>("ScoreBoard").text);
		Assert.True(Engine.Get("PinBall01").activeSelf);
		Assert.Equal(Position("ReSpawnZone"), Position("PinBall01"));
		Assert.Equal(2, mcp.InputMode);
		Assert.True(Played("GameStartSound"));
		Assert.Equal("Song01", Clip("MusicPlayer"));
		Assert.True(Game.Get<AudioSource>("MusicPlayer").loop);
		Assert.Equal(1, ActiveCopies("MovingTarget01") + ActiveCopies("TeleportTarget"));
		Game.More("wait 2");
		Assert.True(Vector3.Distance(Position("CameraPos01"), Position("Main Camera")) < 0.02f);
		// In these tests frame 28 marks a lit lane light and 27 an unlit one: the outer lights
		// start at 28 and drop to 27 once the ball catch has been used (T7).
		Assert.Equal(28, Frame("LowLeftOuterLaneLight"));
		Assert.Equal(28, Frame("LowRightOuterLaneLight"));
		Assert.Equal(27, Frame("LowLeftInnerLaneLight"));
		Assert.False(Engine.Get("BlackCameraFadeIn").activeSelf);
	}

	[Fact]
	public void T2LaunchFromThePlunger()
	{
		MCPDDD mcp = Table("up space; wait 0.1");
		Assert.Equal(Vector3.zero, Velocity("PinBall01"));
		float chute = Position("ChuteBlock").y;
		Game.More("enter PinBall01 LaunchZone");
		// Entering the LaunchZone lowers the ChuteBlock by 0.152 and loads the plunger; entering
		// ChuteDetector puts the block back.
		Assert.Equal(chute - 0.152f, Position("ChuteBlock").y, 3);
		Assert.Equal(1f, Game.Get<PlungerPELLATOR>("MainPlunger").loaded);
		Game.More("down space; wait 1");
		Assert.True(Engine.Get("MainPlunger").transform.localPosition.z < -0.69f);
		Game.More("up space; wait 0.1");
		// The release is expected to send the ball up the table at 2 to 4.5 along z.
		Assert.InRange(Velocity("PinBall01").z, 2f, 4.5f);
		Assert.True(Played("PlungerPull"));
		Assert.Equal(2, mcp.InputMode);
		Game.More("enter PinBall01 ChuteDetector");
		Assert.Equal(1, mcp.InputMode);
		Assert.Equal(chute, Position("ChuteBlock").y, 3);
	}

	[Fact]
	public void T3FlippersFireOnlyAfterLaunch()
	{
		Table("down z");
		// Before launch InputMode is 2, and pressing z leaves the flipper's spring target at 0.
		Assert.Equal(0f, Hinge("LeftFlipper"));
		Game.More("up z; enter PinBall01 LaunchZone; down space; up space; enter PinBall01 ChuteDetector; down z");
		// After ChuteDetector the left flipper's target goes to 70 and back to 0 on release; the
		// right one goes to -70.
		Assert.Equal(70f, Hinge("LeftFlipper"));
		Assert.True(Played("LeftFlipperClick"));
		Game.More("up z; down x");
		Assert.Equal(0f, Hinge("LeftFlipper"));
		Assert.Equal(-70f, Hinge("RightFlipper"));
		// A touch at x 100 works the left flipper and one at x 900 the right, on the
		// 1024-pixel-wide screen.
		Game.More("up x; touch 100 300; wait 0.2");
		Assert.Equal(70f, Hinge("LeftFlipper"));
		Game.More("untouch 100 300; touch 900 300");
		Assert.Equal(-70f, Hinge("RightFlipper"));
	}

	[Fact]
	public void T3TouchesWorkThePlungerInPlungerMode()
	{
		// A touch at x 500 held for 1 s and lifted is expected to launch the ball as the space key
		// does.
		Table("enter PinBall01 LaunchZone; touch 500 300; wait 1; untouch 500 300; wait 0.1");
		Assert.InRange(Velocity("PinBall01").z, 2f, 4.5f);
	}

	[Fact]
	public void T4ADrainedBallComesBackWhileLivesLast()
	{
		MCPDDD mcp = Launched("enter PinBall01 GutterZone");
		// A drain with lives left flashes the camera purple, costs a life (2 to 1) and puts the
		// ball back at ReSpawnZone with InputMode 2; the colour is black again 0.5 s later.
		Assert.Equal(LegacyPalette.LightShowPELLATORFlashPurple, Game.Get<Camera>("Main Camera").backgroundColor);
		Assert.True(Played("BallIsLost"));
		Assert.Equal(1, ScoreBoardPELLATOR.Lives);
		Assert.Equal(Position("ReSpawnZone"), Position("PinBall01"));
		Assert.True(Engine.Get("PinBall01").activeSelf);
		Assert.Equal(2, mcp.InputMode);
		Game.More("wait 0.5");
		Assert.Equal(Color.black, Game.Get<Camera>("Main Camera").backgroundColor);
		Assert.Equal(28, Frame("LowLeftOuterLaneLight"));
	}

	[Fact]
	public void T5TheThirdDrainEndsTheGame()
	{
		// Lives start at 2, so two drains leave 0 and the third ends the game; the TopLane1Trigger
		// entry gives the 150 that is later saved as finalScore.
		Launched("enter PinBall01 TopLane1Trigger; enter PinBall01 GutterZone; enter PinBall01 GutterZone");
		Assert.Equal(0, ScoreBoardPELLATOR.Lives);
		Assert.Equal(2, Game.Get<MCPDDD>("MCP").InputMode);
		string output = Game.More("enter PinBall01 GutterZone; wait 1.9");
		Assert.Equal(150, PlayerPrefs.GetInt("finalScore"));
		Assert.True(Played("GameOverSound"));
		Assert.False(Game.Get<AudioSource>("MusicPlayer").isPlaying);
		Assert.Equal(0, ActiveCopies("MovingTarget01") + ActiveCopies("TeleportTarget"));
		Assert.Equal(Position("HoldingPosition"), Position("CardTarget"));
		Assert.True(Game.Get<Renderer>("BlackCameraFadeIn").material.color.a > 0.8f);
		// The game-over effects show 1.9 s after the last drain, but the high-score scene only
		// loads between 1.9 and 2.2 s.
		Assert.DoesNotContain("HighScoresPELLATOR", output);
		output = Game.More("wait 0.2; wait 0.1; screen");
		Assert.Contains("Loaded scene HighScoresPELLATOR", output);
		Assert.Contains("Final score 150", output);
	}

	[Fact]
	public void T6LanesScoreAndLight()
	{
		Launched();
		int effects = ActiveCopies("MultiEffect");
		Game.More("enter PinBall01 LowLeftInnerLaneTrigger");
		// One lane entry gives 150, a second one 300.
		Assert.Equal(150, Score);
		Assert.True(Played("LowLeftInnerLaneSound"));
		Assert.Equal(effects + 1, ActiveCopies("MultiEffect"));
		Game.More("enter PinBall01 MidRightInnerLaneTrigger; wait 0.7");
		Assert.Equal(300, Score);
		Assert.Equal(28, Frame("MidRightInnerLaneLight"));
		Game.More("hit PinBall01 LeftLowGuide; hit PinBall01 UpLeftCircBumper; hit PinBall01 RabbitCollider");
		// The guide, round bumper and rabbit hits add 70 between them: 300 + 70 = 370.
		Assert.Equal(370, Score);
		Assert.Equal("Bored", Game.Get<Animation>("Rabbit").clip);
	}

	[Fact]
	public void T6TopLanesAllLitGive5000AndTheNextMode()
	{
		Launched("enter PinBall01 TopLane1Trigger; enter PinBall01 TopLane2Trigger; enter PinBall01 TopLane2Trigger; enter PinBall01 TopLane3Trigger");
		// Lanes 1, 2 and 3 give 3 * 150 = 450 and the repeat of lane 2 adds nothing; lane 4
		// completes the set for 5000 without its own 150, so 450 + 5000 = 5450.
		Assert.Equal(450, Score);
		Assert.False(Engine.Get("BGScreenFrame").activeSelf);
		Game.More("enter PinBall01 TopLane4Trigger");
		Assert.Equal(5450, Score);
		Assert.True(Engine.Get("BGScreenFrame").activeSelf);
		Assert.True(Played("AllTopLaneLitSound"));
		// While the mode runs, the lanes award nothing; the lights were reset for the next round.
		Game.More("wait 1; enter PinBall01 TopLane1Trigger");
		Assert.Equal(5450, Score);
		Assert.Equal(27, Frame("TopLane1Light"));
	}

	[Fact]
	public void T6RightLanesAllLitGive5000()
	{
		Launched("enter PinBall01 MidRightInnerLaneTrigger; enter PinBall01 MidRightOuterLaneTrigger; enter PinBall01 UpRightInnerLaneTrigger");
		// As with the top lanes, the completing lane gives 5000 alone (450 + 5000 = 5450), but no
		// mode starts and a later entry scores 150 again, 5600.
		Assert.Equal(450, Score);
		Game.More("enter PinBall01 UpRightOuterLaneTrigger");
		Assert.Equal(5450, Score);
		Assert.False(Engine.Get("BGScreenFrame").activeSelf);
		Game.More("enter PinBall01 UpRightOuterLaneTrigger");
		Assert.Equal(5600, Score);
	}

	[Fact]
	public void T7TheBallCatchSendsTheBallBackOnceThenDisarms()
	{
		Launched();
		Game.More("enter PinBall01 LowLeftOuterLaneTrigger");
		Assert.True(Played("BallSavedSound"));
		// The catch stops the ball at once and about 1 s later throws it back with z speed above
		// 4, leaving at least two effects at the lane.
		Assert.True(Game.Get<Rigidbody>("PinBall01").IsSleeping());
		Game.More("wait 1.05");
		Assert.True(Velocity("PinBall01").z > 4f);
		Assert.True(Active("MultiEffect").Count(g => Vector3.Distance(g.transform.position, Position("LowLeftOuterLaneTrigger")) < 0.01f) >= 2);
		Game.More("wait 1");
		Assert.Equal(27, Frame("LowLeftOuterLaneLight"));
		Assert.Equal(27, Frame("LowRightOuterLaneLight"));
		Game.Get<AudioSource>("SoundPlayer").OneShots.Clear();
		// With the catch used, the right outlane scores 150 (300 in all) but saves nothing.
		Game.More("enter PinBall01 LowRightOuterLaneTrigger");
		Assert.False(Played("BallSavedSound"));
		Assert.Equal(300, Score);
	}

	[Fact]
	public void T8TheCardTargetStepsThroughItsWaypoints()
	{
		Launched("enter PinBall01 MidLeftLaneTrigger; wait 0.1");
		// MidLeftLaneTrigger starts the card at WayPoint06; at 0.6 s it is at WayPoint05 showing
		// another frame, at 3.1 s at WayPoint14, and a hit parks it at HoldingPosition.
		Assert.Equal(Position("WayPoint06"), Position("CardTarget"));
		int card = Frame("CardTarget");
		Game.More("wait 0.5");
		Assert.Equal(Position("WayPoint05"), Position("CardTarget"));
		Assert.NotEqual(card, Frame("CardTarget"));
		Game.More("wait 2.5");
		Assert.Equal(Position("WayPoint14"), Position("CardTarget"));
		Game.More("enter PinBall01 CardTarget; wait 0.6");
		Assert.True(Played("CardTargetHit"));
		Assert.Equal(Position("HoldingPosition"), Position("CardTarget"));
	}

	[Fact]
	public void T9AllSixDropTargetsGive2000AndComeBackUp()
	{
		Launched();
		float up = Position("DropTargetD").y;
		Texture before = Game.Get<Renderer>("DropTargetD").sharedMaterial.mainTexture;
		Game.More("hit PinBall01 DropTargetD; hit PinBall01 DropTargetE; hit PinBall01 DropTargetM; hit PinBall01 DropTargetO; hit PinBall01 DropTargetN");
		Assert.Equal(600, Score);
		Assert.Equal(up - 10f, Position("DropTargetD").y, 3);
		Game.More("hit PinBall01 DropTargetS");
		Assert.Equal(2720, Score);
		Assert.True(Played("AllDropTargetsDownSound"));
		Game.More("wait 0.6");
		Assert.Equal(up, Position("DropTargetS").y, 3);
		Assert.NotEqual(before, Game.Get<Renderer>("DropTargetD").sharedMaterial.mainTexture);
		Game.More("hit PinBall01 DropTargetD");
		Assert.Equal(2840, Score);
	}

	[Fact]
	public void T10TheRabbitWakesInFourStagesThenSleeps()
	{
		Launched("seed 1; hit PinBall01 RabbitCollider; wait 0.7");
		Assert.Equal(37, Frame("RabbitUnderHatLight"));
		// The first hit lights the light under the hat (frame 37); each of the next three hits
		// moves the rabbit to the next stage, 2000 points in all.
		string[] stages = { "MildInterest", "HappyDance01", "WandPointing" };
		foreach (string stage in stages) {
			Game.More("hit PinBall01 RabbitCollider");
			Assert.Equal(stage, Game.Get<Animation>("Rabbit").clip);
		}
		Assert.Equal(2000, Score);
		// The last stage's effect is placed at the wand tip, and a further hit during the show
		// adds nothing.
		Assert.True(Vector3.Distance(Position("WandTip"), Engine.SceneObjects.Last(g => g.name == "MultiEffect(Clone)" && g.activeSelf).transform.position) < 0.01f);
		Game.More("hit PinBall01 RabbitCollider");
		Assert.Equal(2000, Score);
		Game.More("wait 2.1");
		Assert.Equal("Sleeping", Game.Get<Animation>("Rabbit").clip);
		// 2.1 s later the rabbit sleeps with a second ball, PinBall02, in play; a hit then wakes
		// it to Bored again.
		Assert.Equal(2, Game.Get<MCPDDD>("MCP").BallsInPlay);
		// With this seed the flight lands on the third spawn point.
		Assert.Equal(Position("BSpawn03"), Position("PinBall02"));
		Game.More("hit PinBall01 RabbitCollider");
		Assert.Equal("Bored", Game.Get<Animation>("Rabbit").clip);
	}

	[Fact]
	public void T11HatsAppearWanderScoreAndArmTheCatch()
	{
		MCPDDD mcp = Launched("wait 10.2");
		// Hats build up to three about 10 s after launch and are still three 5 s later.
		Assert.Equal(3, ActiveCopies("MovingTarget01") + ActiveCopies("TeleportTarget"));
		Game.More("wait 5.1");
		Assert.Equal(3, ActiveCopies("MovingTarget01") + ActiveCopies("TeleportTarget"));
		GameObject hat = GameObject.Find("MovingTarget01(Clone)");
		Vector3 at = hat.transform.position;
		Game.More("wait 0.3");
		Assert.NotEqual(at, hat.transform.position);
		Game.More("enter PinBall01 LowLeftOuterLaneTrigger; wait 1.1; enter PinBall01 MovingTarget01(Clone)");
		Assert.False(hat.activeSelf);
		Assert.Equal(650, Score);
		Assert.True(Played("HatHasBeenDestroyedSound"));
		// Lane 150 plus hat 500 gave 650; after the hat falls the catch is armed again, and 1.2 s
		// after this save one ball is in play with PinBall02 inactive.
		Game.More("enter PinBall01 LowLeftOuterLaneTrigger");
		Assert.True(Played("BallSavedSound"));
		Game.More("wait 1.2");
		Assert.Equal(1, mcp.BallsInPlay);
		Assert.False(Engine.Get("PinBall02").activeSelf);
	}

	[Fact]
	public void T11ATeleportHatMovesTheBallToAWaypoint()
	{
		Launched();
		Game.Get<CentralControllerScript>("CentralController").CreateTeleportTarget(Position("WayPoint13"), Quaternion.identity, 3);
		Game.More("wait 0.2; enter PinBall01 TeleportTarget(Clone)");
		// A teleport hat scores 500 and moves the ball onto one of WayPoint01 to WayPoint13; the
		// test accepts any of them.
		Assert.Equal(500, Score);
		Assert.Contains(Enumerable.Range(1, 13), i => Position("WayPoint" + i.ToString("00")) == Position("PinBall01"));
	}

	[Fact]
	public void T12MultiballIsCappedAtFiveAndEndsAtOneBall()
	{
		MCPDDD mcp = Launched();
		for (int i = 0; i < 6; i++) mcp.ActivateMultiBall(Position("BSpawn01"));
		// Six calls, but at most five balls: PinBall01 to PinBall05.
		Assert.Equal(5, mcp.BallsInPlay);
		Assert.True(Engine.Get("PinBall05").activeSelf);
		Assert.True(MCPDDD.MultiBallActive);
		Game.More("wait 1");
		Assert.True(Vector3.Distance(Position("CameraPos00"), Position("Main Camera")) < 0.05f);
		Game.More("enter PinBall02 GutterZone; enter PinBall03 GutterZone; enter PinBall04 GutterZone");
		Assert.True(MCPDDD.MultiBallActive);
		Game.More("enter PinBall05 GutterZone");
		Assert.False(MCPDDD.MultiBallActive);
		Assert.Equal(1, mcp.BallsInPlay);
		// Balls drained during multiball cost no life, so Lives stays at its starting 2; multiball
		// ends once one ball is left.
		Assert.Equal(2, ScoreBoardPELLATOR.Lives);
		mcp.ActivateMultiBall(Position("BSpawn02"));
		// The next multiball reuses PinBall02 at the spawn point given.
		Assert.Equal(Position("BSpawn02"), Position("PinBall02"));
	}

	[Fact]
	public void T13ModesAlternateDarkThenWhiteAndEndAfter30Point7Seconds()
	{
		MCPDDD mcp = Launched("press a; wait 0.5");
		// The first press of a starts dark mode: three balls, the dark music, a 1.2 s trail and a
		// darker machine colour.
		Assert.Equal(3, mcp.BallsInPlay);
		Assert.True(Engine.Get("BGScreenFrame").activeSelf);
		Assert.Equal("DarkModeTheme1", Clip("MusicPlayer"));
		Assert.Equal(1.2f, Game.Get<TrailRenderer>("PinBall01").time);
		Assert.True(Game.Get<Renderer>("MainMachine").material.color.r < 0.6f);
		Game.More("press a; wait 29.9");
		Assert.True(Engine.Get("BGScreenFrame").activeSelf);
		// The frame is still on 30.4 s after the first press and off by 30.8 s, which is only 30.3
		// s after the second press, so that press did not restart the mode.
		Game.More("wait 0.4");
		Assert.False(Engine.Get("BGScreenFrame").activeSelf);
		Assert.Equal("Song01", Clip("MusicPlayer"));
		Assert.Equal(0.19f, Game.Get<TrailRenderer>("PinBall01").time);
		Game.More("press a; wait 0.2");
		// The next press starts white mode: white music, the spinner lifted to y 30, 14 effects,
		// no hats, the second machine texture and the card parked; entering an effect scores 1000.
		Assert.Equal("WhiteModeTheme1", Clip("MusicPlayer"));
		Assert.Equal(30f, Position("MasterSpinnerLeft").y);
		Assert.Equal(14, ActiveCopies("MultiEffect"));
		Assert.Equal(0, ActiveCopies("MovingTarget01") + ActiveCopies("TeleportTarget"));
		Assert.Equal("texture2", Game.Get<Renderer>("MainMachine").sharedMaterial.mainTexture.name);
		Game.More("enter PinBall01 MidLeftLaneTrigger; wait 0.6");
		Assert.Equal(Position("HoldingPosition"), Position("CardTarget"));
		int score = Score;
		Game.More("enter PinBall01 MultiEffect(Clone)");
		Assert.Equal(score + 1000, Score);
		Game.More("wait 30.5");
		Assert.Equal("Song01", Clip("MusicPlayer"));
		// 30.5 s later white mode is over and the spinner's y is back near 0.0752.
		Assert.Equal(0.07518088f, Position("MasterSpinnerLeft").y, 4);
		Assert.Equal("texture1", Game.Get<Renderer>("MainMachine").sharedMaterial.mainTexture.name);
	}

	[Fact]
	public void T13DarkModeEndsWhenABallIsLost()
	{
		Launched("press a; wait 0.5; enter PinBall02 GutterZone");
		// Dark mode starts with three balls; it outlasts one drain and has ended after two more.
		Assert.True(Engine.Get("BGScreenFrame").activeSelf);
		Game.More("enter PinBall03 GutterZone; enter PinBall01 GutterZone");
		Assert.False(Engine.Get("BGScreenFrame").activeSelf);
		Assert.Equal("Song01", Clip("MusicPlayer"));
	}

	[Fact]
	public void T14PauseStopsTimeUntilResumed()
	{
		Launched("down escape; wait 0.5");
		// Holding escape shows the pause menu once; the pause itself comes on release, with
		// timeScale 0 and the music stopped.
		Assert.Single(GUI.Drawn, d => d.Text == "Resume Game");
		Game.More("up escape");
		Assert.Equal(0f, Time.timeScale);
		Assert.False(Game.Get<AudioSource>("MusicPlayer").isPlaying);
		Assert.Contains(GUI.Drawn, d => d.Text == "Resume Game");
		float time = Time.time;
		Game.More("wait 1");
		// Time.Advance multiplies each step by timeScale, so at 0 Time.time stays put through the
		// 1 s wait.
		Assert.Equal(time, Time.time);
		Game.More("click Resume Game; wait 0.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Game.Get<AudioSource>("MusicPlayer").isPlaying);
		Assert.DoesNotContain(GUI.Drawn, d => d.Text == "Resume Game");
		// One press of escape pauses and the next resumes, leaving no PauseObject-tagged objects;
		// a touch at (950, 500) pauses as well.
		Game.More("press escape; wait 0.5");
		Assert.Equal(0f, Time.timeScale);
		Game.More("press escape; wait 0.1");
		Assert.Equal(1f, Time.timeScale);
		Assert.Empty(GameObject.FindGameObjectsWithTag("PauseObject"));
		Game.More("touch 950 500");
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void T15BumpersPushOnlyRealHitsOutsideTheTopPocket()
	{
		Launched("wait 0.1");
		Game.Get<Rigidbody>("PinBall01").linearVelocity = Vector3.zero;
		Game.More("hit PinBall01 UpLeftCircBumper 0 0 -1; wait 0.05");
		// From rest, a hit on the bumper throws the ball faster than 4 along -z; with the bumper
		// moved to (0, 0.07, 0.55) the same hit leaves the ball still.
		Assert.True(Velocity("PinBall01").z < -4f);
		Game.Get<Rigidbody>("PinBall01").linearVelocity = Vector3.zero;
		Engine.Get("UpLeftCircBumper").transform.position = new Vector3(0, 0.07f, 0.55f);
		Game.More("hit PinBall01 UpLeftCircBumper 0 0 -1; wait 0.05");
		Assert.Equal(Vector3.zero, Velocity("PinBall01"));
	}

	[Fact]
	public void T15OtherContactsMoveAndThrowTheBall()
	{
		Launched("wait 0.1");
		Game.Get<Rigidbody>("PinBall01").linearVelocity = Vector3.zero;
		Game.More("hit PinBall01 ForbiddenZone");
		// ForbiddenZone puts the ball at this fixed point.
		Assert.Equal(new Vector3(-0.1456677f, 0.0701655f, 0.4123736f), Position("PinBall01"));
		Game.More("enter PinBall01 TeleportZone; wait 0.2");
		Assert.Equal(Position("TeleDestination01"), Position("PinBall01"));
		Game.Get<Rigidbody>("PinBall01").linearVelocity = Vector3.zero;
		Game.More("enter PinBall01 BallDetector01; enter PinBall01 BallDetector02; wait 0.05");
		// BallDetector01 then 02 in quick order pushes the ball 0.2 sideways; with 1.1 s between
		// them there is no push.
		Assert.Equal(0.2f, Mathf.Abs(Velocity("PinBall01").x), 3);
		Game.Get<Rigidbody>("PinBall01").linearVelocity = Vector3.zero;
		Game.More("enter PinBall01 BallDetector01; wait 1.1; enter PinBall01 BallDetector02; wait 0.05");
		Assert.Equal(0f, Velocity("PinBall01").x);
		Game.More("enter PinBall01 CatchAndRelease");
		// CatchAndRelease stops the ball and lets it go within 0.6 s; PBZoneTop moves the camera
		// to CameraPos02, and leaving it brings the camera back to CameraPos00.
		Assert.True(Game.Get<Rigidbody>("PinBall01").IsSleeping());
		Game.More("wait 0.6");
		Assert.NotEqual(Vector3.zero, Velocity("PinBall01"));
		Game.More("enter PinBall01 PBZoneTop; wait 3");
		Assert.True(Vector3.Distance(Position("CameraPos02"), Position("Main Camera")) < 0.02f);
		Game.More("leave PinBall01 PBZoneTop; wait 3");
		Assert.True(Vector3.Distance(Position("CameraPos00"), Position("Main Camera")) < 0.02f);
	}

	[Fact]
	public void T15SpinnersAndTheRightOutlane()
	{
		Launched();
		int effects = ActiveCopies("MultiEffect");
		Game.More("hit PinBall01 CircleSpinnerBlue; hit PinBall01 CircleSpinnerBlue");
		// Two hits play the spinner sound once but add two effects; the right outlane then scores
		// 150 and saves the ball, its gate still a trigger 1.05 s after the entry and solid again
		// by 1.55 s.
		Assert.Equal(1, Game.Get<AudioSource>("SoundPlayer").OneShots.Count(c => c == "CircSpinnerHit"));
		Assert.Equal(effects + 2, ActiveCopies("MultiEffect"));
		Game.More("enter PinBall01 LowRightOuterLaneTrigger; wait 1.05");
		Assert.Equal(150, Score);
		Assert.True(Played("BallSavedSound"));
		Assert.True(Game.Get<Collider>("LowRightOutLaneGate").isTrigger);
		Game.More("wait 0.5");
		Assert.False(Game.Get<Collider>("LowRightOutLaneGate").isTrigger);
	}

	[Fact]
	public void T16TableVisualsMove()
	{
		Launched("wait 1");
		Quaternion billboard = Engine.Get("RabbitBillboard").transform.rotation;
		Quaternion spinner = Engine.Get("MasterSpinnerLeft").transform.rotation;
		Quaternion stars = Engine.Get("BGStarfield").transform.rotation;
		Color starColour = Game.Get<Renderer>("BGStarfield").material.color;
		// 1 s after launch the light panel shows frame 32 and the starfield is scaled above 1.
		Assert.Equal(32, Frame("LightPanel"));
		Assert.True(Engine.Get("BGStarfield").transform.localScale.x > 1f);
		Game.More("enter PinBall01 LowLeftOuterLaneTrigger; wait 1.02");
		Vector3 shaking = Position("Main Camera");
		Game.More("wait 0.05");
		// The camera is still shaking just after the caught ball is thrown back.
		Assert.NotEqual(shaking, Position("Main Camera"));
		Game.More("enter PinBall01 PBZoneTop; enter PinBall01 GutterZone; wait 1");
		Assert.NotEqual(billboard, Engine.Get("RabbitBillboard").transform.rotation);
		Assert.NotEqual(spinner, Engine.Get("MasterSpinnerLeft").transform.rotation);
		Assert.NotEqual(stars, Engine.Get("BGStarfield").transform.rotation);
		Assert.NotEqual(starColour, Game.Get<Renderer>("BGStarfield").material.color);
		GameObject[] before = Active("MultiEffect");
		Game.Get<CentralControllerScript>("CentralController").CreateMultiEffect(Position("WandTip"), Quaternion.identity, 1);
		GameObject effect = Active("MultiEffect").Except(before).Single();
		Game.More("wait 0.1");
		int frame = Frame(effect);
		Assert.True(effect.GetComponent<Renderer>().enabled);
		Game.More("wait 0.2");
		// A new effect steps through sheet frames and is inactive again within 0.9 s.
		Assert.NotEqual(frame, Frame(effect));
		Game.More("wait 0.6");
		Assert.False(effect.activeSelf);
	}

	[Fact]
	public void T17DevKeysMoveTheBallAndStartTheNextMode()
	{
		Launched();
		string output = Game.More("press t");
		Assert.Contains("T Key Pressed", output);
		// t moves the ball to DevBallTransport and writes a log line; a starts the next mode.
		Assert.Equal(Position("DevBallTransport"), Position("PinBall01"));
		Game.More("press a");
		Assert.True(Engine.Get("BGScreenFrame").activeSelf);
	}

	[Fact]
	public void ThePlungerForceIsAtLeast100AndCappedByMaxLaunchSpeed()
	{
		Table("enter PinBall01 LaunchZone; down space; up space; wait 0.1");
		// A press and release with no hold gives the smallest launch, z speed 2; with MaxBallSpeed
		// raised to 100 a 3 s hold still stays within 4.5, so the launch has a cap of its own.
		Assert.Equal(2f, Velocity("PinBall01").z, 2);
		Game.Get<PinBallPELLATOR>("PinBall01").MaxBallSpeed = 100f;
		Game.Get<Rigidbody>("PinBall01").linearVelocity = Vector3.zero;
		Game.More("enter PinBall01 LaunchZone; down space; wait 3; up space; wait 0.1");
		Assert.InRange(Velocity("PinBall01").z, 3f, 4.5f);
	}

	[Fact]
	public void TheLightShowFlashesTheCameraBackgroundAndPutsBlackBack()
	{
		Table();
		LightShowPELLATOR show = Game.Get<LightShowPELLATOR>("Main Camera");
		Camera camera = Game.Get<Camera>("Main Camera");
		show.FlashRed();
		// FlashRed and ShortBurst01 set the background at once and it is black again within 0.15
		// s; after CrazedFlash it is black at 0.07 s, purple at 0.12 s and black again by 0.42 s.
		Assert.Equal(Color.red, camera.backgroundColor);
		Game.More("wait 0.15");
		Assert.Equal(Color.black, camera.backgroundColor);
		show.ShortBurst01();
		Assert.Equal(LegacyPalette.LightShowPELLATORBurstGray, camera.backgroundColor);
		Game.More("wait 0.15");
		Assert.Equal(Color.black, camera.backgroundColor);
		show.BackGroundBlue();
		Assert.Equal(Color.blue, camera.backgroundColor);
		show.CrazedFlash();
		Game.More("wait 0.07");
		Assert.Equal(Color.black, camera.backgroundColor);
		Game.More("wait 0.05");
		Assert.Equal(LegacyPalette.LightShowPELLATORFlashPurple, camera.backgroundColor);
		Game.More("wait 0.3");
		Assert.Equal(Color.black, camera.backgroundColor);
	}

	[Fact]
	public void TheCameraControllerMovesTheMainCamera()
	{
		Table("wait 2");
		// Calling BallIsInTopField directly moves the camera to CameraPos02 within 3 s, as
		// entering PBZoneTop does.
		Game.Get<CameraControllerPELLATOR>("Main Camera").BallIsInTopField();
		Game.More("wait 3");
		Assert.True(Vector3.Distance(Position("CameraPos02"), Position("Main Camera")) < 0.02f);
	}
}

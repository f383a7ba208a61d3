/*
 * Builds the three menu-side scenes from objects made with GameStart.Make. The main menu and the
 * help screen share a camera, a black fade overlay and looping music from BuildCommon, while the
 * high-score screen makes only its own camera. Each builder ends with GameStart.Link, which fills
 * the scripts' still-empty public fields from the scene's objects by name. Object names are
 * therefore what connect the scripts, and any field value set here beforehand is kept.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the main menu, the help screen and the high-score screen in code.
/// </summary>
public static class MenuScenes {

	/// <summary>
	/// An empty alias table, so Link matches every field only against an object of the field's own
	/// name; it is shared by two builders and never filled.
	/// </summary>
	static readonly Dictionary<string, string> NoAliases = new Dictionary<string, string>();

	// The camera, the black fade overlay and the music that the menu and help screens share.
	static void BuildCommon () {
		GameStart.MainCamera(new Vector3(0, 0, -10));
		GameObject fade = GameStart.Make("CameraFade", new Vector3(0, 0, -9), typeof(Renderer), typeof(CameraFadeScript));
		fade.GetComponent<Renderer>().sharedMaterial.color = Color.black;
		GameObject music = GameStart.Make("MusicPlayer", Vector3.zero, typeof(AudioSource), typeof(MusicPlayerScript));
		music.GetComponent<AudioSource>().clip = new AudioClip("Song01");
		music.GetComponent<AudioSource>().loop = true;
	}

	/// <summary>
	/// The BoxCollider is what lets a click ray find the button, and the 3 by 1 by 0.2 scale sets
	/// the size of that box.
	/// </summary>
	static GameObject Button (string name, float y) {
		GameObject button = GameStart.Make(name, new Vector3(0, y, 0), typeof(Renderer), typeof(BoxCollider));
		button.transform.localScale = new Vector3(3, 1, 0.2f);
		return button;
	}

	public static void BuildMainMenu () {
		BuildCommon();
		GameObject mcp = GameStart.Make("MainMenuMCP", Vector3.zero, typeof(AudioSource), typeof(MSMainMenuMCP));
		mcp.GetComponent<AudioSource>().clip = new AudioClip("ClickSound");
		// The four buttons are stacked 1.5 units apart, from y 2 down to -2.5. Their names matter
		// because Link matches fields to objects by name.
		Button("PlayButton", 2f);
		Button("ScoreBoardButton", 0.5f);
		Button("HelpButton", -1f);
		Button("QuitButton", -2.5f);

		GameStart.Make("Logo", new Vector3(0, 4, 0), typeof(Renderer));
		GameObject blur = GameStart.Make("LogoBlur", new Vector3(0, 4, 0.1f), typeof(Renderer), typeof(MagicShowLogoBlurFadeCycle));
		MagicShowLogoBlurFadeCycle cycle = blur.GetComponent<MagicShowLogoBlurFadeCycle>();
		// Fields set here before Link stay as they are, because Link only fills fields that are
		// still null.
		cycle.target = blur;
		cycle.fadeDuration = 2f;
		cycle.MaxTransparency = 0.2f;

		// The background: its own camera stepping between poses, a turning, tinted backdrop,
		// falling stars, the hollow star and the drifting cards.
		GameStart.Make("BGCamera", new Vector3(0, 0, -30), typeof(Camera), typeof(BGCameraScript), typeof(BGMasterScript));
		// Six empty pose markers, CamPos00 to CamPos05, each stepping 2 in x and 1 in y and z; for
		// example, i = 3 gives (6, 3, -27).
		for (int i = 0; i <= 5; i++) {
			GameStart.Make("CamPos0" + i, new Vector3(i * 2f, i, -30 + i));
		}
		GameStart.Make("Background", new Vector3(0, 0, 40), typeof(Renderer), typeof(BGColorChangeScript), typeof(BGRotationScript));
		for (int i = 1; i <= 3; i++) {
			GameStart.Make("BGStar0" + i, new Vector3(i * 10f - 20f, 30f, 20f), typeof(Renderer), typeof(BGStarScript));
		}
		GameObject hollow = GameStart.Make("HollowStar", new Vector3(-8, -4, 5), typeof(Renderer), typeof(HollowStarScript));
		// The star's two end marks are set directly, running from (-8, -4, 5) to (8, 4, 5).
		hollow.GetComponent<HollowStarScript>().Transform1 = GameStart.Make("HollowStarFrom", new Vector3(-8, -4, 5)).transform;
		hollow.GetComponent<HollowStarScript>().Transform2 = GameStart.Make("HollowStarTo", new Vector3(8, 4, 5)).transform;
		for (int i = 1; i <= 4; i++) {
			GameStart.Make("Card0" + i, new Vector3(i * 6f - 15f, 20f, 0), typeof(Renderer), typeof(Rigidbody), typeof(CardFAllPhysicsScript));
		}
		// Link must come last, as it searches only the objects that exist at that moment.
		GameStart.Link(NoAliases);
	}

	public static void BuildHelpScreen () {
		BuildCommon();
		GameObject mcp = GameStart.Make("HelpScreenMCP", Vector3.zero, typeof(AudioSource), typeof(MSHelpScreenMCPScript));
		mcp.GetComponent<AudioSource>().clip = new AudioClip("ClickSound");
		Button("ExitButton", -4.5f);
		GameStart.Make("HelpScreenPanel", Vector3.zero, typeof(HelpScreenPanel));
		GameObject text = GameStart.Make("HelpText", new Vector3(0.5f, 0.55f, 0), typeof(LegacyGUIText), typeof(HelpScreenGUITextScript));
		text.GetComponent<LegacyGUIText>().anchor = TextAnchor.MiddleCenter;
		text.GetComponent<LegacyGUIText>().alignment = TextAlignment.Center;
		GameStart.Link(NoAliases);
	}

	public static void BuildHighScores () {
		// This scene has no fade overlay and no music; it makes only its own main camera.
		GameStart.MainCamera(new Vector3(0, 0, -10));
		GameObject gui = GameStart.Make("HighScoreGUI", Vector3.zero, typeof(highScore), typeof(standardTop10GUI));
		GUISkin skin = new GUISkin();
		// The skin holds one custom style, named Score, at font size 16.
		skin.customStyles = new GUIStyle[] { new GUIStyle { name = "Score", fontSize = 16 } };
		gui.GetComponent<standardTop10GUI>().uiSkin = skin;
		for (int i = 1; i <= 3; i++) {
			GameStart.Make("HSStar0" + i, new Vector3(i * 30f - 60f, 78f, 106f), typeof(Renderer), typeof(HSStartFallScript));
		}
		GameObject tap = GameStart.Make("TapToPlayAgain", new Vector3(0.5f, 0.1f, 0), typeof(LegacyGUIText), typeof(TapToPlayAgainPELLATOR));
		tap.GetComponent<LegacyGUIText>().anchor = TextAnchor.MiddleCenter;
		// The alias lets a field named scoreManager resolve to HighScoreGUI, the object that holds
		// the highScore table.
		GameStart.Link(new Dictionary<string, string> { { "scoreManager", "HighScoreGUI" } });
	}
}

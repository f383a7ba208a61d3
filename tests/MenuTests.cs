/*
 * Checks the menu, help and high-score scenes by driving the whole game. Every test starts from
 * Game.Fresh through Game.Play or Game.Load, which gives it a new preferences file and a reset
 * engine, and Game.More then continues the same run without a restart. Results are read from the
 * text the player writes (scene loads and screen dumps), from objects found by name through
 * Engine.Get, and from the GUI.Drawn list. Waits are in seconds of game time, so the bounds
 * asserted between two waits pin down when a delayed action fires.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void M1MenuFadesInAndItsBackgroundMoves()
	{
		Game.Play("wait 0.1");
		// The first colour and star position are taken 0.1 s in, so the reads at 0.4 s and 2.6 s
		// can show that the fade and the background have moved since.
		Color logo = Game.Get<Renderer>("LogoBlur").material.color;
		Vector3 star = Engine.Get("BGStar01").transform.position;
		Game.More("wait 0.3");
		Assert.True(Engine.Get("BGStar01").transform.position.y < star.y);
		Game.More("wait 2.2");
		Assert.Equal(0f, Game.Get<Renderer>("CameraFade").material.color.a, 2);
		Assert.Equal(1f, Game.Get<AudioSource>("MusicPlayer").volume, 2);
		Assert.NotEqual(logo.a, Game.Get<Renderer>("LogoBlur").material.color.a);
		Assert.NotEqual(Vector3.zero, Engine.Get("BGCamera").transform.position - new Vector3(0, 0, -30));
		Assert.NotEqual(Color.white, Game.Get<Renderer>("Background").material.color);
		Assert.NotEqual(0f, Engine.Get("Background").transform.localEulerAngles.y);
		Assert.NotEqual(new Vector3(-8, -4, 5), Engine.Get("HollowStar").transform.position);
		Game.More("wait 3");
		float y = Engine.Get("Card01").transform.position.y;
		Assert.InRange(y, -20f, 26f);
		// A star that no camera sees any more goes back up.
		for (int i = 0; i < 40 && Engine.Get("BGStar01").transform.position.y < star.y; i++) Game.More("wait 0.1");
		Assert.True(Engine.Get("BGStar01").transform.position.y > star.y);
	}

	[Fact]
	public void M2PlayLoadsTheTableTwoSecondsLater()
	{
		string output = Game.Play("wait 0.5; click PlayButton; wait 1.5");
		Assert.True(Game.Get<AudioSource>("MainMenuMCP").isPlaying);
		Assert.DoesNotContain("ScenePELLATOR", output);
		// Not loaded 1.5 s after the click but loaded 2.1 s after it, so the table scene comes in
		// within that window.
		output = Game.More("wait 0.6");
		Assert.Contains("Loaded scene ScenePELLATOR", output);
	}

	[Fact]
	public void M3ScoreBoardLoadsTheHighScoresWithFinalScoreZero()
	{
		// The preset finalScore of 900 lets the test see that pressing this button sets it back to
		// 0.
		string output = Game.Play("click ScoreBoardButton; wait 2.1", "finalScore\t900\n");
		Assert.Contains("Loaded scene HighScoresPELLATOR", output);
		Assert.Equal(0, PlayerPrefs.GetInt("finalScore"));
	}

	[Fact]
	public void M4HelpLoadsTheHelpScreen()
	{
		string output = Game.Play("click HelpButton; wait 2.1", "finalScore\t900\n");
		Assert.Contains("Loaded scene MagicShowHelpScreen", output);
		Assert.Equal(0, PlayerPrefs.GetInt("finalScore"));
	}

	[Fact]
	public void M5QuitQuitsAfterTwoSecondsAndOtherClicksDoNothing()
	{
		// A click at pixel (5, 5) and one on the logo must load nothing; the quit must come
		// between 1.9 and 2.1 s after its click.
		string output = Game.Play("click 5 5; click Logo; wait 3; click QuitButton; wait 1.9");
		Assert.False(Engine.QuitRequested);
		// The menu itself is loaded at start, so that line is cut out before looking for any other
		// scene load.
		Assert.DoesNotContain("Loaded scene", output.Replace("Loaded scene MagicShowMainMenu", ""));
		Game.More("wait 0.2");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void H1HelpShowsPanelAndTextAndExitsToTheMenu()
	{
		string output = Game.Play("click HelpButton; wait 2.5; screen; click ExitButton; wait 2.1");
		Assert.Contains("label (262, 103, 500, 40) \"Help\"", output);
		Assert.Contains("text HelpText \"The Z and X keys control the left and right flippers.", output);
		Assert.Contains("ExitButton", output);
		// Carriage returns are removed so the expected ending matches on either line-ending
		// convention.
		Assert.EndsWith("Loaded scene MagicShowMainMenu\nApplication quit\n", output.Replace("\r", ""));
	}

	[Fact]
	public void S1ShowsTheTableWithButtonsAndBlinkingText()
	{
		Game.Load(2, "HighScoreName1\tAnn\nHighScore1\t300\n");
		// Game.Run(0.1f) runs Math.Round(0.1 * 60) = 6 frames of 1/60 s each.
		Game.Run(0.1f);
		Assert.Contains(GUI.Drawn, d => d.Text == "High Scores");
		Assert.Contains(GUI.Drawn, d => d.Text == "Ann");
		Assert.Contains(GUI.Drawn, d => d.Text == "300");
		Assert.Contains(GUI.Drawn, d => d.Text == "10.");
		Assert.Contains(GUI.Drawn, d => d.Text == "PLAY AGAIN");
		Assert.Contains(GUI.Drawn, d => d.Text == "CLEAR SCORES");
		Assert.DoesNotContain(GUI.Drawn, d => d.Text == "Congratulations!");
		Vector3 star = Engine.Get("HSStar01").transform.position;
		string shown = Game.Get<LegacyGUIText>("TapToPlayAgain").text;
		Game.Run(0.5f);
		Assert.NotEqual(shown, Game.Get<LegacyGUIText>("TapToPlayAgain").text);
		Assert.NotEqual(star, Engine.Get("HSStar01").transform.position);
	}

	[Fact]
	public void S2ANewHighScoreTakesANameAndIsKeptAfterARestart()
	{
		Game.Load(2, "finalScore\t500\nHighScoreName1\tAnn\nHighScore1\t900\n");
		string output = Game.More("wait 0.1; screen; type Bartholomew the Great; screen; press return");
		Assert.Contains("\"Congratulations!\"", output);
		Assert.Contains("Final score 500", output);
		// Only the first 10 characters of the typed name, "Bartholome", are expected in the field
		// and then in HighScoreName2, which is rank 2 because Ann's 900 beats 500.
		Assert.Matches("textfield .* \"Bartholome\"\n", output);
		output = Game.More("screen");
		Assert.DoesNotContain("Congratulations!", output);
		Assert.Equal("Bartholome", PlayerPrefs.GetString("HighScoreName2"));
		string prefs = System.IO.File.ReadAllText(Game.Prefs);
		Game.Load(2, prefs);
		output = Game.More("wait 0.1; screen");
		Assert.Contains("\"Bartholome\"", output);
		Assert.Contains("\"Congratulations!\"", output);
		Game.Load(2, prefs.Replace("finalScore\t500", "finalScore\t0"));
		Assert.DoesNotContain("Congratulations!", Game.More("wait 0.1; screen"));
	}

	[Fact]
	public void S2SubmitButtonStoresTheScore()
	{
		Game.Load(2, "finalScore\t500\n");
		Game.More("wait 0.1; type Cy; click SUBMIT SCORE");
		Assert.Equal("Cy", PlayerPrefs.GetString("HighScoreName1"));
		Assert.Equal(500, PlayerPrefs.GetInt("HighScore1"));
	}

	[Fact]
	public void S3ClearEmptiesTheTableAndPlayAgainLoadsTheMenu()
	{
		Game.Load(2, "HighScoreName1\tAnn\nHighScore1\t300\n");
		Game.More("wait 0.1; click CLEAR SCORES; wait 0.1");
		Assert.Equal(0, PlayerPrefs.GetInt("HighScore1"));
		Assert.DoesNotContain(GUI.Drawn, d => d.Text == "Ann");
		Assert.Contains("Loaded scene MagicShowMainMenu", Game.More("click PLAY AGAIN; wait 0.1"));
	}
}

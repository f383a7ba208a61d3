using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the start does, with its own preferences file, and drives it.</summary>
public static class Game
{
	public static string Prefs;

	public static void Fresh(string prefs = "")
	{
		Engine.Reset();
		// Static fields start afresh, as in a new run of the program.
		ScoreBoardPELLATOR.Score = 0;
		ScoreBoardPELLATOR.Lives = 0;
		MCPDDD.MultiBallActive = false;
		Prefs = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
		File.WriteAllText(Prefs, prefs);
		PlayerPrefs.Path = Prefs;
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Prefs);
		UnityEngine.Random.InitState(1);
		GameStart.RegisterScenes();
	}

	/// <summary>Typed commands through the player from the menu, as the README's start runs them.</summary>
	public static string Play(string commands, string prefs = "")
	{
		Fresh(prefs);
		StringWriter output = new StringWriter();
		Player.Run(new StringReader(commands.Replace("; ", "\n")), output);
		return output.ToString();
	}

	/// <summary>The same commands on, without a restart.</summary>
	public static string More(string commands)
	{
		StringWriter output = new StringWriter();
		Player.Run(new StringReader(commands.Replace("; ", "\n")), output, false);
		return output.ToString();
	}

	public static void Load(int index, string prefs = "")
	{
		Fresh(prefs);
		Engine.LoadScene(index);
	}

	public static void Run(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 60); i++) Engine.Frame(1f / 60f);
	}

	public static T Get<T>(string name) where T : class { return Engine.Get(name).GetComponent<T>(); }
}

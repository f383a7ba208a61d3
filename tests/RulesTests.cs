/*
 * Exercises the object pool and the high-score table directly, without the menu. Each helper
 * starts a fresh game with its own preferences file, loads an empty scene made on the spot, and
 * only then creates the object under test. Counter is put on the pooled prefab to record the
 * argument that Spawn passes on to it.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class Counter : MonoBehaviour
{
	/// <summary>
	/// Starts at -1 so that a value of 0 shows a real call rather than the default.
	/// </summary>
	public int Configured = -1;
	public void Configure(int arg) { Configured = arg; }
}

public class GameObjectPoolTests
{
	static GameObjectPool Pool()
	{
		Game.Fresh();
		Engine.AddScene("Empty", () => { });
		Engine.LoadScene("Empty");
		GameObject prefab = Engine.Prefab(new GameObject("Effect"));
		prefab.AddComponent<Counter>();
		return new GameObjectPool(prefab, 4, null, true);
	}

	[Fact]
	public void SpawnReusesTheLastUnspawnedInstanceAndConfiguresIt()
	{
		GameObjectPool pool = Pool();
		GameObject a = pool.Spawn(Vector3.zero, Quaternion.identity, 1);
		GameObject b = pool.Spawn(Vector3.zero, Quaternion.identity, 2);
		Assert.NotSame(a, b);
		Assert.Equal(2, b.GetComponent<Counter>().Configured);
		pool.Unspawn(a);
		pool.Unspawn(b);
		GameObject again = pool.Spawn(new Vector3(1, 2, 3), Quaternion.identity, 7);
		// a and b were returned in that order, so b, returned last, comes back first: the pool
		// reuses the most recently returned instance.
		Assert.Same(b, again);
		Assert.True(again.activeSelf);
		Assert.Equal(new Vector3(1, 2, 3), again.transform.position);
		Assert.Equal(7, again.GetComponent<Counter>().Configured);
		Assert.Equal(1, pool.GetActiveCount());
		Assert.Equal(1, pool.GetAvailableCount());
	}

	[Fact]
	public void UnspawnRefusesASecondPushAndUnspawnAllReturnsTheActive()
	{
		GameObjectPool pool = Pool();
		GameObject a = pool.Spawn(Vector3.zero, Quaternion.identity, 0);
		pool.Spawn(Vector3.zero, Quaternion.identity, 0);
		Assert.True(pool.Unspawn(a));
		Assert.False(a.activeSelf);
		// A second Unspawn of the same object returns false and leaves the available count at 1,
		// so one object cannot be handed out twice.
		Assert.False(pool.Unspawn(a));
		Assert.Equal(1, pool.GetAvailableCount());
		pool.UnspawnAll();
		Assert.Equal(0, pool.GetActiveCount());
		Assert.Equal(2, pool.GetAvailableCount());
	}

	[Fact]
	public void PrePopulateMakesFreshInactiveInstances()
	{
		GameObjectPool pool = Pool();
		pool.PrePopulate(3);
		Assert.Equal(3, pool.GetAvailableCount());
		Assert.Equal(0, pool.GetActiveCount());
		HashSet<GameObject> seen = new HashSet<GameObject>();
		for (int i = 0; i < 3; i++) seen.Add(pool.Spawn(Vector3.zero, Quaternion.identity, 0));
		Assert.Equal(3, seen.Count);
	}
}

public class HighScoreTests
{
	static highScore Table(string prefs = "")
	{
		Game.Fresh(prefs);
		Engine.AddScene("Empty", () => { });
		Engine.LoadScene("Empty");
		highScore table = new GameObject("Scores").AddComponent<highScore>();
		table.setUpScores();
		return table;
	}

	[Fact]
	public void SubmitKeepsRankOrderAndDropsTheEleventh()
	{
		highScore table = Table();
		for (int i = 1; i <= 10; i++) table.submitLocalScore("P" + i, i * 100);
		Assert.Equal("P10", table.getNameAt(1));
		Assert.Equal(100, table.getScoreAt(10));
		table.submitLocalScore("Mid", 550);
		// 550 lands at rank 6, between 600 and 500, and the old tenth score of 100 falls off,
		// leaving P2's 200 last.
		Assert.Equal("Mid", table.getNameAt(6));
		Assert.Equal(550, table.getScoreAt(6));
		Assert.Equal(500, table.getScoreAt(7));
		Assert.Equal("P2", table.getNameAt(10));
		Assert.Equal(200, table.getScoreAt(10));
	}

	[Fact]
	public void AHighScoreMustBeatTheTenth()
	{
		highScore table = Table();
		// On an empty table 0 fails and 1 passes, so a score has to be above 0.
		Assert.False(table.didGetHighScore(0));
		Assert.True(table.didGetHighScore(1));
		for (int i = 1; i <= 10; i++) table.submitLocalScore("P" + i, i * 100);
		// With a full table, equalling the tenth score of 100 is not enough; 101 is.
		Assert.False(table.didGetHighScore(100));
		Assert.True(table.didGetHighScore(101));
	}

	[Fact]
	public void TheTableIsReadBackFromPlayerPrefsAndResetEmptiesIt()
	{
		highScore table = Table();
		table.submitLocalScore("Ann", 300);
		table.submitLocalScore("Bob", 700);
		highScore reread = Table(System.IO.File.ReadAllText(Game.Prefs));
		Assert.Equal("Bob", reread.getNameAt(1));
		Assert.Equal(300, reread.getScoreAt(2));
		Assert.Equal("", reread.getNameAt(3));
		reread.resetAllScores();
		Assert.Equal(0, Table(System.IO.File.ReadAllText(Game.Prefs)).getScoreAt(1));
		Assert.Equal("", reread.getNameAt(1));
	}
}

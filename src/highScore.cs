using UnityEngine;

/// <summary>
/// Keeps the local top-10 table in PlayerPrefs. Ranks run from 1 to 10; a rank with no entry has
/// an empty name and a score of 0.
/// </summary>
public class highScore : MonoBehaviour {

	private string[] names = new string[10];
	private int[] scores = new int[10];

	// Reads the table saved under "HighScoreName1".."HighScoreName10" and "HighScore1".."HighScore10".
	public void setUpScores () {
		for(int i = 0; i < 10; i++) {
			names[i] = PlayerPrefs.GetString("HighScoreName" + (i + 1));
			scores[i] = PlayerPrefs.GetInt("HighScore" + (i + 1));
		}
	}

	// A score must beat the 10th entry, so 0 never makes the table.
	public bool didGetHighScore (int score) {
		return score > scores[9];
	}

	public string getNameAt (int rank) {
		return names[rank - 1];
	}

	public int getScoreAt (int rank) {
		return scores[rank - 1];
	}

	// Inserts in rank order, moves the lower entries down one and drops the 11th.
	public void submitLocalScore (string name, int score) {
		for(int i = 0; i < 10; i++) {
			if(score > scores[i]) {
				for(int j = 9; j > i; j--) {
					names[j] = names[j - 1];
					scores[j] = scores[j - 1];
				}
				names[i] = name;
				scores[i] = score;
				break;
			}
		}
		saveScores();
	}

	public void resetAllScores () {
		names = new string[10];
		scores = new int[10];
		for(int i = 0; i < 10; i++) {
			names[i] = "";
		}
		saveScores();
	}

	private void saveScores () {
		for(int i = 0; i < 10; i++) {
			PlayerPrefs.SetString("HighScoreName" + (i + 1), names[i]);
			PlayerPrefs.SetInt("HighScore" + (i + 1), scores[i]);
		}
	}
}

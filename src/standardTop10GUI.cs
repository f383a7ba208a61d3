/*
 * Shows the high-score screen with Unity's immediate-mode GUI: a top-ten window, buttons to replay
 * or clear scores, and a name-entry window when the score saved under finalScore qualifies. Start
 * asks the highScore manager for its scores and whether this one qualifies, and OnGUI redraws
 * everything on each GUI event.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//use to make a simple highscore gui
public class standardTop10GUI : MonoBehaviour {
	
	public highScore scoreManager;
	public GUISkin uiSkin;
	
	private string nameInput = "";

	/// <summary>
	/// A value of 1 means Return was pressed and not yet handled. The name window sets it to 42
	/// after submitting, so one press submits only once.
	/// </summary>
	private int ReturnPressed = 0;
	
	private Rect highScoresWindowRect;
	private Rect enterNameWindowRect;
	
	private bool newHighScore;
	private int gameScore;	
	
	// Use this for initialization
	void Awake () {
		highScoresWindowRect = new Rect (LegacyGUIScale.Width / 2f - 128, LegacyGUIScale.Height / 2f - 128, 256, 256);
		// Sits directly above the scores window. With y = H/2 − 128 − 170 − 12 and a height of
		// 170, its bottom is 12 units above that window's top.
		enterNameWindowRect = new Rect (LegacyGUIScale.Width / 2f - 150, LegacyGUIScale.Height / 2f - 128 - 170 - 12 , 300, 170);

	}
	
	void Start () {
		scoreManager.setUpScores ();
		// PlayerPrefs.GetInt returns 0 when the key is missing.
		gameScore = PlayerPrefs.GetInt("finalScore");		
		newHighScore = scoreManager.didGetHighScore (gameScore);		
	}

	void OnGUI () {

		LegacyGUIScale.Apply();

		//ask for name if got new high score
	
		if (Event.current.type == EventType.KeyDown && Event.current.character == '\n')
		{
			ReturnPressed = 1;
        }

		if (uiSkin) {
			GUI.skin = uiSkin;
		}	
		
		if(newHighScore)
			enterNameWindowRect = GUI.Window (1, enterNameWindowRect, DoEnterNameWindow, "Congratulations!");		

		highScoresWindowRect = GUI.Window (2, highScoresWindowRect, DoHighScoresWindow, "High Scores");
		
		if (GUI.Button (new Rect (15, LegacyGUIScale.Height - 40, 140, 32), "PLAY AGAIN")) {
			SceneManager.LoadScene(0);	
		}
		
		if (GUI.Button (new Rect (LegacyGUIScale.Width - 155, LegacyGUIScale.Height - 40, 140, 32), "CLEAR SCORES")) {
			scoreManager.resetAllScores();		
		}		
		
	}
	
	//window to display scores
	public void DoHighScoresWindow (int windowID) {
		
		for(int i = 1; i <= 10; i++) {
			
			// Ranks are one-based. Row i sits at y = 20 + 20i, so rank 10 is at 220 inside the
			// 256-high window.
			GUI.Label (new Rect (20, 20 + i * 20, 256, 64), i.ToString() + ".", "Score");
			
			GUI.Label (new Rect (60, 20 + i * 20, 256, 64), scoreManager.getNameAt(i), "Score");
			
			GUI.Label (new Rect (180, 20 + i * 20, 256, 64), scoreManager.getScoreAt(i).ToString(), "Score");		
		}
		
	}
	
	//window for where player can submit score
	public void DoEnterNameWindow (int windowID) {	
	
		GUI.Label (new Rect (0, 35, 300, 250), 
		           "You made it on to the score board!\nFinal score " + gameScore.ToString() + "\nEnter your name:");
		
		GUI.SetNextControlName ("MyTextField");
		nameInput = GUI.TextField (new Rect (40, 100, 220, 32), nameInput, 10);
		// Focusing the field on every draw keeps typed keys going to the name box.
		GUI.FocusControl ("MyTextField");

		if (ReturnPressed == 1)
        {
			ReturnPressed = 42;
			scoreManager.submitLocalScore (nameInput, gameScore);
			// Clearing the flag stops the name window from being drawn on the next OnGUI pass.
			newHighScore = false;
		}

		if (GUI.Button (new Rect (40, 130, 220, 32), "SUBMIT SCORE")) {
			scoreManager.submitLocalScore (nameInput, gameScore);
			newHighScore = false;
		}			
	}
}

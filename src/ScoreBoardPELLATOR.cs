/*
 * Builds the score, remaining balls and an optional message into the LegacyGUIText on this object.
 * Almost every change goes through UpdateScoreDisplay, which rebuilds the whole string from the
 * static Score and Lives plus DisplayString. Timed and flashing messages rely on Invoke and
 * InvokeRepeating to clear themselves later. The title and game-over screens write the text
 * directly.
 */
using UnityEngine;

public class ScoreBoardPELLATOR : MonoBehaviour {

    public string DisplayString = "MCP Puts Text Here";
	public Font SmallFont;
	public Font BigFont;
	private int FlashStatus = 1;
	private string TextStorage = "TextStoredHere";
	public int ScoreFromOverMultiplier = 1000;
	public float Multiplier = 1f;

	/// <summary>
	/// Score and Lives are static, so every ScoreBoardPELLATOR instance shares them and they survive
	/// when this object is destroyed.
	/// </summary>
	public static int Score;
	public static int Lives;
	private int FirstOver100T;

	public bool DisplayTextFlag;

	void Awake () {
    GUITurnOff();
    // Clears DisplayString so the inspector default never appears under the score.
    DisplayString = "";
}

public void AddToScore(int Incoming){
		Score += Incoming;
		UpdateScoreDisplay();
	}

	public void NewGame(){
        FirstOver100T = 0;
		Score = 0;
		Multiplier = 1f;
	}

	public void ContinueGame(){
		Vector3 Offset = transform.position;
		Offset.x = .85f;
		Offset.y = .96f;
		transform.position = Offset;
	}


	public void GUITurnOn(){
		UpdateScoreDisplay();
	}

	public void GUITurnOff(){
		gameObject.GetComponent<LegacyGUIText>().text = " ";
    }

	public void DisplayMessage(string IncomingText){
		DisplayString = IncomingText;
		UpdateScoreDisplay();
		// Each call schedules its own clear two seconds later, independent of any message shown in
		// between.
		Invoke("RevertToScoreDisplayDefault", 2f);
    }

    public void DisplayMessageUntilStopped(string IncomingText)
    {
        DisplayString = IncomingText;
        UpdateScoreDisplay();
    }

    public void EraseMessage()
    {
        DisplayString = "";
        UpdateScoreDisplay();
    }


    public void DisplayMessageFlashing(string IncomingText, float FlashSpeed, float DisplayTime){
		TextStorage = IncomingText;
		UpdateScoreDisplay();
		// A zero delay makes the first FlashDisplay run at once. FlashStatus is kept between runs,
		// so a new run may open on the blank phase.
		InvokeRepeating("FlashDisplay", 0f, FlashSpeed);
		Invoke("DisableFlashing", DisplayTime);
	}

	public void FlashDisplay(){
		switch(FlashStatus){
		case 1:
			DisplayString = TextStorage;
			UpdateScoreDisplay();
			FlashStatus = 2;
			break;
		case 2:
			DisplayString = "";
			UpdateScoreDisplay();
			FlashStatus = 1;
			break;
		}
	}

	public void DisableFlashing(){
		CancelInvoke("FlashDisplay");
		DisplayString = "";
		UpdateScoreDisplay();
	}

	public void RevertToScoreDisplayDefault(){
        DisplayString = "";
        UpdateScoreDisplay();
	}


	public void UpdateScoreDisplay(){
        gameObject.GetComponent<LegacyGUIText>().text = "Score:\n" 
            + Score.ToString() 
            + "\nBalls\n" 
            + Lives.ToString() 
            + "\n" 
            + DisplayString;
    }

	public void GameOverDisplay(){
		gameObject.GetComponent<LegacyGUIText>().text = "";
		// Saves the final score to PlayerPrefs under the finalScore key.
		PlayerPrefs.SetInt("finalScore", Score);
	}

	public void BeforeGameDisplay(){
		gameObject.GetComponent<LegacyGUIText>().text = "Robot Party\n.  PinBall  .\nTap Screen To Start!\n";
	}

	public void GameOverDisplayOn(){
		GameOverDisplay();
    }

	public void GameOverDisplayOff(){
		GUITurnOff();
	}

	/// <summary>
	/// Adds to the running multiplier rather than setting it. Every call that leaves it above 4
	/// awards ScoreFromOverMultiplier. For example, 4 plus 1 gives 5, which adds 1000 with the
	/// default.
	/// </summary>
	public void SetMultiplier(int Incoming){
		Multiplier = Multiplier + Incoming;
		if(Multiplier>4){
			AddToScore(ScoreFromOverMultiplier);
		}
	}

	public void AddToCount(int Incoming){
		Lives += Incoming;
		UpdateScoreDisplay();
	}

	public void TurnOffTextDisplay(){
		GUITurnOff();
	}

} // end script

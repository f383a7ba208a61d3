/*
 * Drives one LegacyGUIText on this object showing the score, the balls left and a message line,
 * plus title and game-over screens. Score and Lives are static, so every instance shares them.
 * Messages are stored in DisplayString and appear on the next UpdateScoreDisplay. Timed variants
 * use Invoke to blank them, and flashing alternates TextStorage with an empty line through
 * InvokeRepeating until DisableFlashing cancels it.
 */
using UnityEngine;



public class ScoreBoardScript : MonoBehaviour

{

	public Font SmallFont;

	public Font BigFont;

	

	

	private int FirstOver100T;

	

	public bool DisplayTextFlag;

	

	public static int Score;

	public static int Lives;

	public string DisplayString = "MCP Puts Text Here";

	private int FlashStatus = 1;

	private string TextStorage = "TextStoredHere";

	

	public int ScoreFromOverMultiplier = 1000; //score automatically awarded if you have a multiplier > 4

	public float Multiplier = 1;

	

	

	void Awake()

	{

		GUITurnOff();

		DisplayString = "";

	}

	

	

	

	

	

	public void AddToScore ( int Incoming  )

	{

		Score += Incoming;

			UpdateScoreDisplay();

	}

	

	public void NewGame()

	{

		FirstOver100T = 0;

		Score = 0;

		Multiplier = 1;

	}

	

	public void ContinueGame()

	{

		Vector3 TempLeft = transform.position;

		TempLeft.x = .85f;

		transform.position = TempLeft;

		

		Vector3 TempTop = transform.position;

		TempTop.y = .96f;

		transform.position = TempTop;

	}

	

	public void GUITurnOn()

	{

		UpdateScoreDisplay();

	}

	

	public void GUITurnOff()

	{

		GetComponent < LegacyGUIText > (). text = " ";

	}

	

	public void DisplayMessage(string IncomingText)

	{

		DisplayString = IncomingText;

		UpdateScoreDisplay();

		// Each call schedules its own 2-second revert, and earlier pending reverts still fire.
		Invoke("RevertToScoreDisplayDefault",2);

		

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

	

	public void DisplayMessageFlashing( string IncomingText, float FlashSpeed, float DisplayTime)

	{

		TextStorage = IncomingText;

		UpdateScoreDisplay();

		// The first flash runs at once; with FlashSpeed 0.5 and DisplayTime 3 the line toggles
		// every half second, about six times, before DisableFlashing blanks it.
		InvokeRepeating("FlashDisplay", 0, FlashSpeed);

		Invoke("DisableFlashing", DisplayTime);

	}

	

	public void FlashDisplay()

	{

	// FlashStatus is never reset, so if the previous flashing stopped right after showing the
	// text, the next run starts with a blank line.
	switch(FlashStatus)

	{

	case 1: DisplayString = TextStorage; UpdateScoreDisplay(); FlashStatus = 2; break;

	case 2: DisplayString = ""; UpdateScoreDisplay();FlashStatus = 1;break;

	}

	}

	

	public void DisableFlashing()

	{

		CancelInvoke("FlashDisplay");

		DisplayString = "";

		UpdateScoreDisplay();

	}

	

	public void RevertToScoreDisplayDefault()

	{

		DisplayString = "";

		UpdateScoreDisplay();

		

	}

	

	public void UpdateScoreDisplay()

	{

		GetComponent < LegacyGUIText > (). text = "Score:\n" + Score + "\n" + "Balls\n" + Lives + "\n" + DisplayString;

	}

	

	public void GameOverDisplay()

	{

		GetComponent < LegacyGUIText > (). text = "";

	}

	

	public void BeforeGameDisplay()

	{

		GetComponent < LegacyGUIText > (). text = "Robot Party\n" +".  PinBall  ."+ "\n" + "Tap Screen To Start!\n" + "";

	}

	

		public void GameOverDisplayOn()

	{

		GameOverDisplay();

	}

	

	public void GameOverDisplayOff()

	{

		GUITurnOff();

	}

	

	public void SetMultiplier( int Incoming )

	{

		Multiplier += Incoming;

		

		// Every call that leaves Multiplier above 4 awards the bonus again: 4 plus 1 gives 5 and
		// 1000 points, and another call gives 6 and another 1000.
		if ( Multiplier > 4 )

		{

			AddToScore( ScoreFromOverMultiplier);

		}

		

	}

	

	public void AddToCount ( int Incoming  )

	{

		Lives += Incoming;

		UpdateScoreDisplay();

	}

	

	public void TurnOffTextDisplay()

	{

		GUITurnOff();

	}

	

}

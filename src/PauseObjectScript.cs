/*
 * Pauses the game for as long as its object exists. On Awake it pauses the music through
 * MusicPlayer and sets timeScale to 0. Clicking the centred Resume button, or the second release
 * of the Pause button, calls UnPause, which resumes the music, sets timeScale back to 1 and
 * destroys the object. GoToMainMenu restores timeScale and loads scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseObjectScript : MonoBehaviour {
    public GameObject ScoreTransferObject;
    public GameObject MusicPlayer;
    public int ResumeFontSize = 36;
    private GUIStyle resumeStyle;
    private int UnpauseSwitchUpCount;
    private int GUISize = 1;
   
    void Awake () {
        // Destroy is deferred to the end of the frame, so a duplicate still runs the rest of
        // Awake.
        if (GameObject.FindGameObjectsWithTag ("PauseObject").Length > 1) {
            DestroyYourSelf ();
        }
        MusicPlayer = GameObject.Find ("MusicPlayer");
        ActivatePause ();
        // Only these exact widths change GUISize; any other width keeps 1.
        if (Screen.width == 480) {
            GUISize = 1;
        }
        if (Screen.width == 960) {
            GUISize = 2;
        }
        if (Screen.width > 1000 && Screen.width < 1040) {
            GUISize = 3;
        }
    }
    public void AllowUnpause () {
        Debug.Log("AllowUnpause Has Run");
    }
    void OnGUI () {
        LegacyGUIScale.Apply ();

        if (resumeStyle == null) {
            // Built inside OnGUI because GUI.skin can only be read there; it is built once and
            // then reused.
            resumeStyle = new GUIStyle (GUI.skin.button);
        }
        resumeStyle.fontSize = ResumeFontSize;
        Vector2 TempPos;
        TempPos.x = LegacyGUIScale.Width / 2.0f;
        TempPos.y = LegacyGUIScale.Height / 2.0f;
        int h = 250;
        int w = 300;

        // The 300 by 250 button is centred: its left edge is the centre x minus 150.
        if (GUI.Button (new Rect (TempPos.x - w / 2, TempPos.y - h / 2, w, h), "Resume Game", resumeStyle)) {
            UnPause ();
        }
    }
    void Update () {
        if (Input.GetButtonUp("Pause")) {
            UnpauseSwitchUpCount = UnpauseSwitchUpCount + 1;
            // Only the second release unpauses; the first release does nothing.
            if (UnpauseSwitchUpCount == 2) {
                UnPause ();
            }
        } 
    }
    public void ActivatePause () {
        MusicPlayer.BroadcastMessage ("PausePlayBack");
        // Update and OnGUI still run at timeScale 0, so the unpause input keeps working.
        Time.timeScale = 0;
    }
    public void UnPause () {
        MusicPlayer.BroadcastMessage ("UnPausePlayBack");
        Time.timeScale = 1;
        DestroyYourSelf ();
    }
    public void GoToMainMenu () {
        PlayerPrefs.SetInt ("GameIsInProgress", 0);
        ScoreTransferObject = GameObject.Find ("ScoreTransferObject");
        ScoreTransferObject.BroadcastMessage ("SelfDestruct");
        // timeScale carries over across scene loads, so it is reset before loading.
        Time.timeScale = 1;
        SceneManager.LoadScene (0);
    }
    public void DestroyYourSelf () {
        Destroy (this.gameObject, 0.0f);
    }
}

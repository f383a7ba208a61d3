/*
 * Runs the main menu. Clicks and new touches are raycast from the main camera, and the name of the
 * GameObject hit picks an action. Each action starts a coroutine that fades video and music out
 * over two seconds, waits those two seconds, then loads a scene or quits.
 */
using UnityEngine;
using System.Collections;

public class MSMainMenuMCP : MonoBehaviour {
	
	public CameraFadeScript CameraFadeScript;
	public MusicPlayerScript MusicPlayerScript;
	
	void Start () {
		MusicPlayerScript.FadeInAudio(2.0f);
		}
	
	void Update () {
		if (Input.GetMouseButtonDown (0)){
			RaycastHit hit;
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit, Mathf.Infinity)){
				ActOnSelection(hit.collider.gameObject.name);
			}
		}

			foreach (Touch touch in Input.touches){
			if(touch.phase==TouchPhase.Began){
				
				RaycastHit hit;
		
			Ray ray = Camera.main.ScreenPointToRay (touch.position);
			if (Physics.Raycast (ray, out hit, Mathf.Infinity)){
				ActOnSelection(hit.collider.gameObject.name);
			}
		}
			}
		}
		
		public void ActOnSelection(string Incoming){
			
			// Names that match no case do nothing, so other colliders in the scene are ignored.
			switch(Incoming){
			case "PlayButton":
				StartCoroutine(DelayedGameLoad());
				// Only Play and Quit play this object's AudioSource. The score and help buttons
				// change scene silently.
				GetComponent<AudioSource>().Play();
				break;
				
			case "ScoreBoardButton":
				StartCoroutine(DelayedHighScoresLoad());
				break;

			case "HelpButton":
				StartCoroutine(DelayedLoadHelpScreen());
				break;
				
			case "QuitButton":
				StartCoroutine(DelayedQuit());
				GetComponent<AudioSource>().Play();
				break;
			}
		}
		
		
		
		public IEnumerator DelayedLoadHelpScreen(){
		
		// finalScore is reset to 0 here, in DelayedQuit and in DelayedHighScoresLoad, but not in
		// DelayedGameLoad.
		PlayerPrefs.SetInt("finalScore",0);
		CameraFadeScript.FadeOutAllVideo(2.0f);
		MusicPlayerScript.FadeOutAudio(2.0f);
		yield return new WaitForSeconds(2.0f);
		UnityEngine.SceneManagement.SceneManager.LoadScene("MagicShowHelpScreen"); 
		}
		
		
		public IEnumerator DelayedQuit(){
		
		PlayerPrefs.SetInt("finalScore",0);
		CameraFadeScript.FadeOutAllVideo(2.0f);
		MusicPlayerScript.FadeOutAudio(2.0f);
		yield return new WaitForSeconds(2.0f);
		// Application.Quit does nothing when the game runs inside the editor.
		Application.Quit();
		}



		
		 public IEnumerator DelayedHighScoresLoad(){
		 
		PlayerPrefs.SetInt("finalScore",0);
		
		CameraFadeScript.FadeOutAllVideo(2.0f);
		MusicPlayerScript.FadeOutAudio(2.0f);
		yield return new WaitForSeconds(2.0f);
		UnityEngine.SceneManagement.SceneManager.LoadScene("HighScoresPELLATOR"); 
		
		}
		
		
		
		public IEnumerator DelayedGameLoad(){

		// This path leaves the stored finalScore as it is and goes straight to fading.
		CameraFadeScript.FadeOutAllVideo(2.0f);
		MusicPlayerScript.FadeOutAudio(2.0f);
		yield return new WaitForSeconds(2.0f);
		UnityEngine.SceneManagement.SceneManager.LoadScene("ScenePELLATOR"); 
		
		}
	}

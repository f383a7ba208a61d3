/*
 * Fades the music in at start and turns each mouse click or new touch into a raycast from the main
 * camera. The name of the collider hit goes to ActOnSelection. Only ExitButton acts: it plays this
 * object's sound, fades video and music out, and loads the main menu scene.
 */
using UnityEngine;
using System.Collections;

public class MSHelpScreenMCPScript : MonoBehaviour {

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
				
			// Touches are read apart from the mouse, so every touch that begins this frame gets
			// its own raycast.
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
		if(Incoming=="ExitButton"){
		StartCoroutine(DelayedReturnToMenu());
		GetComponent<AudioSource>().Play();
		Debug.Log("ExitButton");
			}
		}
		
	
	
	
	public IEnumerator DelayedReturnToMenu(){
		// Clears the stored finalScore before leaving the help screen.
		PlayerPrefs.SetInt("finalScore",0);
		CameraFadeScript.FadeOutAllVideo(2.0f);
			MusicPlayerScript.FadeOutAudio(2.0f);
		// The wait matches the two-second fades, so the scene changes only once picture and sound
		// have faded out.
		yield return new WaitForSeconds(2.0f);
		UnityEngine.SceneManagement.SceneManager.LoadScene("MagicShowMainMenu"); 
		}
		
	
}

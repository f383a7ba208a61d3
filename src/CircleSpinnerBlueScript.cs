/*
 * Turns the spinner to face the main camera every frame. When an object tagged PinBall hits it, it
 * spawns effects 1 and 2 through the central controller and plays the hit sound.
 */
using UnityEngine;

public class CircleSpinnerBlueScript : MonoBehaviour {
	
public GameObject ScoreBoard;
public ScoreBoardPELLATOR ScoreBoardScript;
public Transform MainCameraTransform;
public CentralControllerScript cc;
public SoundPlayerPELLATOR SoundPlayerPELLATOR;	
float FXInterval=1f;
float LastImpact;
	
	
	// Update is called once per frame
	void LateUpdate () {
		transform.LookAt(MainCameraTransform);
		
	}



	void OnCollisionEnter(Collision collision){
		 // LastImpact starts at 0, so hits in the first second of play are ignored. After that
		 // there is at most one reaction per FXInterval seconds.
		 if(Time.time>FXInterval+LastImpact){
		 if(collision.gameObject.tag=="PinBall"){
		 cc.CreateMultiEffect(transform.position,transform.rotation,1);
	 cc.CreateMultiEffect(transform.position,transform.rotation,2);
	 SoundPlayerPELLATOR.PlayCircSpinnerHit();
		 LastImpact=Time.time;
		 	}
		 }
		}
}

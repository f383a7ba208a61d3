/*
 * Swaps the background camera between two preset poses forever. A coroutine started in Start calls
 * MoveBGCamToPosition on the linked BGCameraScript and then waits PosChangeSpeed seconds.
 */
using UnityEngine;
using System.Collections;

public class BGMasterScript : MonoBehaviour {
	
	public BGCameraScript BGCameraScript;
	private int MoveSeqActive=1;
	private float PosChangeSpeed=1f;
	
	private int CurrentSequenceStep=1;
	
	void Start () {
		StartCoroutine(RunCameraSequence01());
	}
	

	
	public IEnumerator RunCameraSequence01(){
		while(MoveSeqActive==1){
			// CurrentSequenceStep starts at 1, so the first pass sets it to 2 and moves to pose 1.
			// Steps then run 1, 2, 1, 2.
			if(CurrentSequenceStep<2){
				CurrentSequenceStep++;
				}
			else if(CurrentSequenceStep>=2){
				CurrentSequenceStep=1;
			} 
			switch(CurrentSequenceStep){
			case 1:
				BGCameraScript.MoveBGCamToPosition(0);
				break;
			
			case 2:
				BGCameraScript.MoveBGCamToPosition(1);
				break;
			
			case 3:
				BGCameraScript.MoveBGCamToPosition(2);
				break;
				
			case 4:
				BGCameraScript.MoveBGCamToPosition(3);
				break;
				
			case 5:
				BGCameraScript.MoveBGCamToPosition(4);
				break;
				
			case 6:
				BGCameraScript.MoveBGCamToPosition(5);
				break;
				
			case 7:
				BGCameraScript.MoveBGCamToPosition(6);
				break;
			} 
			yield return(new WaitForSeconds(PosChangeSpeed));
		}
	}
}

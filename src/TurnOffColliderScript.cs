/*
 * Makes this object's collider a trigger for TimeOff seconds, then Invoke sets isTrigger back to
 * false.
 */
using UnityEngine;


public class TurnOffColliderScript : MonoBehaviour {

public void  TurnOffYourCollider ( float TimeOff  ){
	
	
	GetComponent<Collider>().isTrigger = true;
	
	Invoke("TurnColliderBackOn",TimeOff);
	
}


public void  TurnColliderBackOn (){
	
	
	GetComponent<Collider>().isTrigger = false;
	
	
	
}



}//end of script

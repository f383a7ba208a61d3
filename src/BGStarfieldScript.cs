/*
 * Spins the object about its Y axis by DegreesOfRotationPerCall every 0.1 seconds through
 * InvokeRepeating. SetRotationSpeed changes that step, and the change applies from the next call.
 */
using UnityEngine;

public class BGStarfieldScript : MonoBehaviour {
		
		private float DegreesOfRotationPerCall=0.1f;
		private float TimeBetweenCalls=0.1f;
	
	// Use this for initialization
	void Start () {
		
		InvokeRepeating("RotateTheBG",0.00001f,TimeBetweenCalls);
	
	}
	
	public void RotateTheBG(){
		
		transform.Rotate(0f,DegreesOfRotationPerCall,0f);
	}
	
	
	public void SetRotationSpeed(float Degrees){
		
		DegreesOfRotationPerCall=Degrees;
	}
	
	
}

/*
 * Spins the object about its Z axis by DegreesOfRotationPerCall every TimeBetweenCalls seconds. At
 * the defaults that is 8 degrees every 0.05 seconds, or 160 degrees per second. SendOffBoard and
 * ReturnToBoard set the Y height only, keeping X and Z.
 */
using UnityEngine;

public class MasterSpinnerScript : MonoBehaviour {
		
		public float DegreesOfRotationPerCall=8f;
		public float TimeBetweenCalls=0.05f;
		
		void Start () {
		
		InvokeRepeating("RotateTheBG",0.00001f,TimeBetweenCalls);
	
		}

		public void RotateTheBG(){
		transform.Rotate(0f,0f,DegreesOfRotationPerCall);
		}
		
		
		public void SendOffBoard(){
		transform.position= new Vector3(transform.position.x, 30f, transform.position.z);
		
		
		}
		
		public void ReturnToBoard(){
		transform.position= new Vector3(transform.position.x, 0.07518088f, transform.position.z);
		}
}

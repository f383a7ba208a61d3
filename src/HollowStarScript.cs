/*
 * Moves the object repeatedly from Transform1 to Transform2, blending its rotation and fading its
 * alpha from 1 toward 0. It then jumps back to the start point.
 */
using UnityEngine;

public class HollowStarScript : MonoBehaviour {

		public float MovementInterval=0.1f;
		public float LerpMovementSpeed=0.1f;
		
		private Vector3 StartPoint;
		private Vector3 EndPoint;
		
		public Transform Transform1;
		public Transform Transform2;
		
		
			private float dist;
			private float rate;
			private float Pos;		
	
		
		void Awake () {
			
			dist = Vector3.Distance(Transform1.position,Transform2.position);
			rate = dist/LerpMovementSpeed;
			// Pos is advanced once here, before the first MoveLerp.
			Pos += (rate/dist)* Time.deltaTime;
			InvokeRepeating("MoveLerp",0.00001f,MovementInterval);
			}
		
		public void MoveLerp(){
			dist = Vector3.Distance(Transform1.position,Transform2.position);
			rate = dist/LerpMovementSpeed;
			// rate divided by dist is 1/LerpMovementSpeed, so the distance cancels out.
			// Time.deltaTime is the frame time, not MovementInterval. At 60 fps with speed 0.1,
			// each call adds about 0.17, so a trip takes about six calls.
			Pos += (rate/dist)* Time.deltaTime;
			transform.position = Vector3.Lerp(Transform1.position, Transform2.position, Pos);
			transform.rotation = Quaternion.Lerp(Transform1.rotation, Transform2.rotation, Pos);
			
			Color colour = GetComponent<Renderer>().material.color;
			colour.a=1.0f-Pos;
			GetComponent<Renderer>().material.color = colour;
			
			if(Pos>=1f){
				Pos=0f;
				}
		}
		
}

using UnityEngine;

public class  BGScreenFrameScript : MonoBehaviour {

		public float MovementInterval=0.1f;
		public float LerpMovementSpeed=0.1f;
		
		private MeshFilter ThisMeshFilter;	//Allows us to modify the Mesh the Object is using
		public Mesh iPhoneMesh;		//An associated mesh ready for this object to use
		public Mesh iPadMesh;		//An associated mesh ready for this object to use
		
		public Transform iPadStartPosition;
		public Transform iPadEndPosition;
		
		public Transform iP4StartPosition;
		public Transform iP4EndPosition;
		
		private Transform ChosenStartPoint;
		private Transform ChosenEndPoint;


			private float dist;
			private float rate;
			private float Pos;	

	
		
		/// <summary>
		/// Screen width picks the mesh and the start and end points of the frame's path.
		/// </summary>
		void Awake () {
			
			ThisMeshFilter=GetComponent<MeshFilter>();	//This is our object's own Mesh holder
			
			// Widths of exactly 480 or 960 use the iPhone mesh and points.
			if(Screen.width==480){
				ThisMeshFilter.mesh=iPhoneMesh;
				ChosenStartPoint=iP4StartPosition;
				ChosenEndPoint=iP4EndPosition;
				}
				
			else if (Screen.width==960){
				ThisMeshFilter.mesh=iPhoneMesh;
				ChosenStartPoint=iP4StartPosition;
				ChosenEndPoint=iP4EndPosition;
				}
				
			else if (Screen.width>1000 && Screen.width<1040){
				ThisMeshFilter.mesh=iPadMesh;
				ChosenStartPoint=iPadStartPosition;
				ChosenEndPoint=iPadEndPosition;
				}
				
			else {
				ChosenStartPoint=iPadStartPosition;
				ChosenEndPoint=iPadEndPosition;
				}
			
			// The start point transforms must be assigned here, or the chosen points are null.
			transform.position=ChosenStartPoint.position;
			
			InvokeRepeating("MoveLerp",0.00001f,MovementInterval);
		
		}
		
		
		void OnEnable(){
			transform.position=ChosenStartPoint.position;
			// Awake has already started the loop when the object is active at load.
			CancelInvoke("MoveLerp");
			InvokeRepeating("MoveLerp",0.00001f,MovementInterval);
			}
		
		void OnDisable(){
			
			CancelInvoke("MoveLerp");
			
			}
		
		public void MoveLerp(){
		
			
			
			dist = Vector3.Distance(ChosenStartPoint.position,ChosenEndPoint.position);
			rate = dist/LerpMovementSpeed;
			// dist cancels out, so Pos grows by deltaTime/LerpMovementSpeed. With 0.1 that is
			// 10*deltaTime on each invoke, not per second.
			Pos += (rate/dist)* Time.deltaTime;
			
			transform.position = Vector3.Lerp(ChosenStartPoint.position, ChosenEndPoint.position, Pos);
			
			// Jumps back to the start point at 1, so the frame keeps sliding from start to end.
			if(Pos>=1f){
				Pos=0f;
				}
		}
		
}

using UnityEngine;

/// <summary>
/// A falling background star. It drifts sideways, spins, and is re-spawned at the top once no
/// camera can see it.
/// </summary>
public class BGStarScript : MonoBehaviour {

		private float DropSpeed;
		private float DegreesOfRotationPerCall=10f;
		
		private int XMovementCount=0;
		private float XMovementAmount;
		
		private float ZMovementAmount;
		
		private float TimeBetweenCalls=0.1f;
		
		private MeshFilter ThisMeshFilter;	//Allows us to modify the Mesh the Object is using
		public Mesh Mesh1;		//An associated mesh ready for this object to use
		public Mesh Mesh2;		//An associated mesh ready for this object to use
		public Mesh Mesh3;		//An associated mesh ready for this object to use
		
		
		
		
		void Awake () {
			
			ThisMeshFilter=GetComponent<MeshFilter>();	//This is our object's own Mesh holder
			
		}
		
		
		public void ChooseMeshRandom(){
			// The int version of Random.Range excludes its upper bound, so this returns 1, 2 or 3.
			SwitchMesh(Random.Range(1,4));
		}			
			 
		
		public void SwitchMesh(int ChosenMesh){	//Used to cycle through the meshes of the lights, assigning it a mesh relevant to the mesh index.
			switch (ChosenMesh){
			case 1:
				ThisMeshFilter.mesh=Mesh1;
				break;
				
			case 2:
				ThisMeshFilter.mesh=Mesh2;
				break;
				
			case 3:
				ThisMeshFilter.mesh=Mesh3;
				break;
				}
			}
		
		
		
		
		
		
		// Use this for initialization
		void Start () {
			
			ChooseMeshRandom();
			DropSpeed=Random.Range(1f,3f);
			DegreesOfRotationPerCall=Random.Range(-30f,30f);
			XMovementAmount=Random.Range(-3f,3f);
			ZMovementAmount=Random.Range(-3f,3f);
			InvokeRepeating("MoveTheStar",0.00001f,TimeBetweenCalls);
		
		}
		
		void OnBecameInvisible() { 
			
			SetRandomMovement();
			
	}
		
		public void MoveTheStar(){
				// XMovementAmount moves the star along z and ZMovementAmount moves it along x.
				transform.position= new Vector3(transform.position.x, transform.position.y , transform.position.z + XMovementAmount);
				transform.position= new Vector3(transform.position.x + ZMovementAmount, transform.position.y , transform.position.z);
				transform.Rotate(0f,DegreesOfRotationPerCall,0f);
				// Drops 1 to 3 units every 0.1 s, which is 10 to 30 units per second.
				transform.position= new Vector3(transform.position.x ,transform.position.y - DropSpeed , transform.position.z);
				XMovementCount++;
				// The z drift is re-rolled every sixth call, which makes the sideways path wander.
				if(XMovementCount>5){
					XMovementAmount=Random.Range(-3f,3f);
					XMovementCount=0;
				}
			}
		
		
		
		public void SetRandomMovement(){
			
			// Picks 1 or 2, placing the star on the right side (x 13 to 40) or the left side (x
			// -40 to -27).
			switch (Random.Range(1,3)){
			
				case 1:
					transform.position= new Vector3( Random.Range(40f,13f), transform.position.y , transform.position.z);
					break;
			
				case 2:
					transform.position= new Vector3( Random.Range(-40f,-27f), transform.position.y , transform.position.z);
					break;
				}
			ChooseMeshRandom();
			XMovementAmount=Random.Range(-3f,3f);
			ZMovementAmount=Random.Range(-3f,3f);
			DegreesOfRotationPerCall=Random.Range(-30f,30f);
			DropSpeed=Random.Range(1f,3f);
			// Moves back up to height 54 to fall again.
			transform.position= new Vector3(transform.position.x, 54.0f , transform.position.z);
			}		
		
}

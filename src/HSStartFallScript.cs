using UnityEngine;

/// <summary>
/// High-score falling star. It re-spawns when it drops below -82 or stops being visible to any
/// camera.
/// </summary>
public class HSStartFallScript : MonoBehaviour {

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
			// Returns only 1 or 2, so Mesh3 is never chosen from here. Start doesn't call this, so
			// the first mesh comes from the prefab.
			SwitchMesh(Random.Range(1,3));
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
				// As in BGStarScript, XMovementAmount shifts z and ZMovementAmount shifts x.
				transform.position= new Vector3(transform.position.x, transform.position.y , transform.position.z + XMovementAmount);
				
				transform.position= new Vector3(transform.position.x + ZMovementAmount, transform.position.y , transform.position.z);
				
				transform.Rotate(0f,DegreesOfRotationPerCall,0f);
				
				transform.position= new Vector3(transform.position.x ,transform.position.y - DropSpeed , transform.position.z);
				
				// Catches stars that are still on screen, since OnBecameInvisible alone would not
				// reset them.
				if(transform.position.y < -82f){
				
					SetRandomMovement();
					}
				XMovementCount++;
				if(XMovementCount>5){
					XMovementAmount=Random.Range(-3f,3f);
					XMovementCount=0;
				}
			}
		
		
		
		public void SetRandomMovement(){
			// Respawn at a random x from -78 to 77 and z from 105 to 107, with gentler drift of ±1
			// than the first spawn, which uses ±3.
			transform.position= new Vector3(Random.Range(-78f,77f), transform.position.y, transform.position.z);
			transform.position= new Vector3(transform.position.x , transform.position.y , Random.Range(105f,107f));
			XMovementAmount=Random.Range(-1f,1f);
			ZMovementAmount=Random.Range(-1f,1f);
			DegreesOfRotationPerCall=Random.Range(-30f,30f);
			DropSpeed=Random.Range(1f,3f);
			// Back to height 78 to fall again.
			transform.position= new Vector3(transform.position.x, 78f , transform.position.z);
			}		
	
}

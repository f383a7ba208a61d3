/*
 * Eases the camera's local position and rotation toward one of several preset marker transforms.
 * Awake copies each marker's local pose into the two arrays once, so later moves of a marker are
 * not followed. MoveBGCamToPosition restarts the MoveCamera coroutine with an index into those
 * arrays, and StopCameraMovement halts it.
 */
using UnityEngine;
using System.Collections;

public class BGCameraScript : MonoBehaviour {
	
	public float SmoothToMain=2.5f;
	public float SmoothToPlunger=2.5f;
	public float SmoothToBoardTop=2.5f;
	public float FirstGameStartDelay=2.0f;
	
	public float MultiBallStatus;

	
	public float smooth = 5.0f;
	 public int CameraMovesActive=1;
	 
	 public Transform CamPos00;
	 public Transform CamPos01;
	 public Transform CamPos02;
	 public Transform CamPos03;
	 public Transform CamPos04;
	 
	 public Transform CamPos05;
	 private Vector3[] endPositions = new Vector3[7];
	 private Quaternion[] endRotations = new Quaternion[7];
	 
	 
	 
	  void Awake(){
			endPositions[0] = CamPos00.localPosition;
			endPositions[1] = CamPos01.localPosition;
			endPositions[2] = CamPos02.localPosition;
			endPositions[3] = CamPos03.localPosition;
			endPositions[4] = CamPos04.localPosition;
			endPositions[5] = CamPos05.localPosition;
			endRotations[0] = CamPos00.localRotation;
			endRotations[1] = CamPos01.localRotation;
			endRotations[2] = CamPos02.localRotation;
			endRotations[3] = CamPos03.localRotation;
			endRotations[4] = CamPos04.localRotation;
			endRotations[5] = CamPos05.localRotation;
		}
		
		
	public void StopCameraMovement(){
	CameraMovesActive=0;
	StopCoroutine("MoveCamera");
	}
	public void MoveBGCamToPosition(int Incoming){
			// Stopping by the same string name first means only one MoveCamera runs, so two
			// coroutines never pull the transform toward different poses.
			StopCoroutine("MoveCamera");
			StartCoroutine("MoveCamera",Incoming);
		}	


		public IEnumerator MoveCamera(int index) {
			// The loop ends once the camera is within 0.01 units of the target, because 0.01
			// squared is 0.0001. Rotation is not checked, so turning stops when the position
			// arrives.
			while ((transform.localPosition - endPositions[index]).sqrMagnitude > 0.0001f) {
			// Each frame covers a fixed share of the remaining gap. With smooth 5 at 60 fps that
			// is about 8% per frame, so the motion slows as it nears the target.
			transform.localPosition = Vector3.Lerp(transform.localPosition, endPositions[index], Time.deltaTime* smooth );
			transform.localRotation = Quaternion.Lerp(transform.localRotation, endRotations[index], Time.deltaTime* smooth );
			 yield return null;
				}
						
			}		
		
	}

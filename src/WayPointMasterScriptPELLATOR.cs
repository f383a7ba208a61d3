/*
 * Copies the world positions of thirteen inspector-assigned waypoint objects into static fields
 * during Awake, so other code can read them without holding a reference to this component.
 */
using UnityEngine;

public class WayPointMasterScriptPELLATOR : MonoBehaviour {
	
	public GameObject WayPoint01;
	public GameObject WayPoint02;
	public GameObject WayPoint03;
	public GameObject WayPoint04;
	public GameObject WayPoint05;
	public GameObject WayPoint06;
	public GameObject WayPoint07;
	public GameObject WayPoint08;
	public GameObject WayPoint09;
	public GameObject WayPoint10;
	public GameObject WayPoint11;
	public GameObject WayPoint12;
	public GameObject WayPoint13;
	
	
	/// <summary>
	/// Static, so one set is shared by every instance, and a second instance's Awake overwrites it.
	/// The values are positions as of Awake and do not follow later movement of the waypoint
	/// objects.
	/// </summary>
	public static Vector3 WayPoint01Pos;
	public static Vector3 WayPoint02Pos;
	public static Vector3 WayPoint03Pos;
	public static Vector3 WayPoint04Pos;
	public static Vector3 WayPoint05Pos;
	public static Vector3 WayPoint06Pos;
	public static Vector3 WayPoint07Pos;
	public static Vector3 WayPoint08Pos;
	public static Vector3 WayPoint09Pos;
	public static Vector3 WayPoint10Pos;
	public static Vector3 WayPoint11Pos;
	public static Vector3 WayPoint12Pos;
	public static Vector3 WayPoint13Pos;
	



void  Awake (){
	
		WayPoint01Pos = WayPoint01.transform.position;
		WayPoint02Pos = WayPoint02.transform.position;
		WayPoint03Pos = WayPoint03.transform.position;
		WayPoint04Pos = WayPoint04.transform.position;
		WayPoint05Pos = WayPoint05.transform.position;
		WayPoint06Pos = WayPoint06.transform.position;
		WayPoint07Pos = WayPoint07.transform.position;
		WayPoint08Pos = WayPoint08.transform.position;
		WayPoint09Pos = WayPoint09.transform.position;
		WayPoint10Pos = WayPoint10.transform.position;
		WayPoint11Pos = WayPoint11.transform.position;
		WayPoint12Pos = WayPoint12.transform.position;
		WayPoint13Pos = WayPoint13.transform.position;

}



}//end of class

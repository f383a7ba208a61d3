/*
 * Each LateUpdate, turns this object toward the scene object named Main Camera.
 */
using UnityEngine;

public class FaceCameraPELLATOR : MonoBehaviour {

    public  GameObject MainCamera;

    void Awake()
    {
        MainCamera = GameObject.Find("Main Camera");
    }

    void LateUpdate()
    {
        transform.LookAt(MainCamera.transform);
    }


}

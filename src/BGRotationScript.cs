/*
 * Turns this object about its Y axis by DegreesOfRotationPerCall every 0.1 s, which is 1 degree
 * per second by default.
 */
using UnityEngine;

public class BGRotationScript : MonoBehaviour
{

    private float DegreesOfRotationPerCall = .1f;
    private float TimeBetweenCalls = .1f;



    void Start()
    {
        InvokeRepeating("RotateTheBG", .00001f, TimeBetweenCalls);
    }



    public void RotateTheBG()
    {
        transform.Rotate(0, DegreesOfRotationPerCall, 0);
    }


    public void SetRotationSpeed(float Degrees)
    {
        DegreesOfRotationPerCall = Degrees;
    }


}

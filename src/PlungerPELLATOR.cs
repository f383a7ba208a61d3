/*
 * Animates a plunger between a rest and a pulled position and turns the pull depth into a launch
 * force for the ball named PinBall01. A pull starts only when loaded is 1. Release computes the
 * force, scales it so a full pull stays at MaxLaunchSpeed, applies a floor, launches, and resets
 * the plunger to rest and unloaded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlungerPELLATOR : MonoBehaviour
{
    /// <summary>
    /// Index 0 is the rest position and index 1 the fully pulled position; the coroutine is started
    /// with index 1.
    /// </summary>
    public Vector3[] endPositions = new Vector3[2];

    public float loaded;
    public GameObject PinBall01;
    public PinBallPELLATOR PinBallPELLATOR;
    float Smooth = 2.5f;
    float LaunchForce;
    public float MaxLaunchSpeed = 4.5f; // Must match PinBall maxLinearVelocity
    int PlungerPulling;
    int PlungerReleased;
    int PlungerHasBeenPulled;


    void Awake()
    {
        PinBall01 = GameObject.Find("PinBall01");
        PinBallPELLATOR = PinBall01.GetComponent<PinBallPELLATOR>();
    }
    void Start()
    {
        endPositions[0] = new Vector3(0.3368776f, 0.01470893f, -0.6558582f);
        endPositions[1] = new Vector3(0.3368776f, 0.01470893f, -0.7108319f);
        loaded = 0;
        transform.localPosition = endPositions[0];
    }
    public void PlungerIsPulling()
    {
        // Stopping first keeps a single pull coroutine running. The string form is needed so the
        // StopCoroutine calls by name can find it.
        if (loaded == 1){
       StopCoroutine("PullPlunger");
        StartCoroutine("PullPlunger", 1);
        PlungerHasBeenPulled = 1;
        }
    }

    public void PlungerIsReleased()
    {
       if (PlungerHasBeenPulled == 1)
       {
        StopCoroutine("PullPlunger");
        // Force grows with pull depth. A full pull gives (0.7108319 - 0.6558582) × 28000 ≈ 1539.
        LaunchForce = (Mathf.Abs(transform.localPosition.z) - 0.6558582f) * 28000f;
        // Cap launch force so ball doesn't exceed max velocity before tunneling physics
        float capCheck = (Mathf.Abs(endPositions[1].z) - 0.6558582f) * 28000f * Time.fixedDeltaTime / PinBall01.GetComponent<Rigidbody>().mass;
        if (capCheck > MaxLaunchSpeed)
        {
            LaunchForce *= MaxLaunchSpeed / capCheck;
        }
        // Ensure minimum launch force so ball receives actual acceleration
        if (LaunchForce < 100f) LaunchForce = 100f;
        LaunchIt(LaunchForce);
        transform.localPosition = endPositions[0];
        loaded = 0;
        PlungerHasBeenPulled = 0;
        StopCoroutine("PullPlunger");
       }
    }
 
   public IEnumerator PullPlunger(int index)
    {
        while ((transform.localPosition - endPositions[index]).sqrMagnitude > 0.0001f)
        {
            // Moves a fixed share of the remaining gap each frame, about 5% at 50 fps, and stops
            // once within 0.01 units.
            transform.localPosition = Vector3.Lerp(transform.localPosition, endPositions[index], Time.deltaTime * Smooth);
            yield return null;
        }
    }

    public void LaunchIt(float ForceIn)
    {
        PinBallPELLATOR.Launch(ForceIn);
    }
}

/*
 * Controls one pinball. Its speed is capped every physics step. Bumper tags push the ball away
 * only on genuine impacts, and trigger zones by name sleep the ball or move the camera. Capture
 * methods sleep the Rigidbody and use a coroutine to wake it and push it after a delay. Awake
 * caches the camera and MCP by name and then deactivates the ball, so it waits inactive until
 * something enables it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PinBallPELLATOR : MonoBehaviour
{

    public int PinBallIDNumber=1;
    public GameObject MCP;
    public MCPDDD MCPDDD;
    public GameObject MainCamera;
    public MainCameraPELLATOR MainCameraPELLATOR;

    int RandomDirection;

    // Set up the vars
    float Level1RepulseForce = 300f;
    float Level2RepulseForce = 400f;
    Vector3 VelocityBeforeStep = Vector3.zero;
    public float MaxBallSpeed = 4.5f;
    public float BumperForceScale = 0.6f;
    public float TopPocketStartZ = 0.5f;

    void Awake()
    {
        // Names other than these five keep the existing PinBallIDNumber.
        if (name == "PinBall01") { PinBallIDNumber = 1; }
        else if (name == "PinBall02") { PinBallIDNumber = 2; }
        else if (name == "PinBall03") { PinBallIDNumber = 3; }
        else if (name == "PinBall04") { PinBallIDNumber = 4; }
        else if (name == "PinBall05") { PinBallIDNumber = 5; }
        MainCamera = GameObject.Find("Main Camera");
        MainCameraPELLATOR = MainCamera.GetComponent<MainCameraPELLATOR>();

        MCP = GameObject.Find("MCP");
        MCPDDD = MCP.GetComponent<MCPDDD>();

        // Deactivation is deferred 0.01 s so the lookups above complete while the object is still
        // active.
        Invoke("PutToSleep", 0.01f);
    }
    public void PutToSleep()
    {
        gameObject.SetActive(false);
    }
    void FixedUpdate()
    {
        //This section caps the max velocity of the ball.
        Rigidbody rb = GetComponent<Rigidbody>();
        // The physics cap and the manual clamp both hold speed at MaxBallSpeed.
        // PlungerPELLATOR.MaxLaunchSpeed must stay equal to it.
        rb.maxLinearVelocity = MaxBallSpeed;
        if (rb.linearVelocity.magnitude > MaxBallSpeed)
        {
            rb.linearVelocity = rb.linearVelocity.normalized * MaxBallSpeed;
        }
        // Collision callbacks run after the physics step, when linearVelocity already includes the
        // bounce, so IsRealBumperHit reads this copy taken after the clamp and before the step.
        VelocityBeforeStep = rb.linearVelocity;
    }

    /// <summary>
    /// Example: velocity (0, 0, -2) with normal (0, 0, 1) gives a dot of -2 and counts as a hit,
    /// while sliding along the wall at (1, 0, 0) gives 0 and is rejected. Penetration is checked
    /// first and accepted whatever the direction.
    /// </summary>
    public bool IsRealBumperHit(ContactPoint contact)
    {
        // DENY HITS WHEN IN TOP POCKET
        if (transform.position.z > TopPocketStartZ)
            return false;

        // ACCEPT HIT IF PENETRATING
        if (contact.separation <= 0.0f)
            return true;

        // REJECT REST CONTACTS (ball resting or grazing along wall)
        // We only allow a bumper hit if the ball is moving INTO the collider.
        return (Vector3.Dot(VelocityBeforeStep, contact.normal) < 0f);
    }
    
    void OnCollisionEnter(Collision collision)
    {

        if (collision.gameObject.tag == "BumperForce1")
        {
            // Every accepted contact adds its own push, so a collision reporting several contacts
            // is pushed several times. Each push is 300 × 0.6 = 180 for BumperForce1 and 400 × 0.6
            // = 240 for BumperForce2.
            foreach (ContactPoint contact in collision.contacts)
            {
                if (IsRealBumperHit(contact))
                {
                    GetComponent<Rigidbody>().AddForceAtPosition(
                        contact.normal * Level1RepulseForce * BumperForceScale,
                        contact.point
                    );
                }
            }
        }


        if (collision.gameObject.tag == "BumperForce2")
        {

                foreach (ContactPoint contact in collision.contacts)
                {
                    if (IsRealBumperHit(contact))
                    {
                    GetComponent<Rigidbody>().AddForceAtPosition(
                            contact.normal * Level2RepulseForce * BumperForceScale,
                            contact.point
                        );
                    }
                }
            }

        if (collision.gameObject.tag == "ForbiddenZone")
        {
            foreach (ContactPoint contact in collision.contacts)
            {
                // Every contact sets the same fixed position; the Rigidbody's velocity is left as
                // it was.
                transform.position = new Vector3(-0.1456677f, 0.0701655f, 0.4123736f);
            }

        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "GutterZone")
        {
             // A sleeping body stays still until it is woken or hit, so the ball rests in the
             // gutter.
             GetComponent<Rigidbody>().Sleep();
        }

        if (other.gameObject.name == "PBZoneTop")
        {
            MainCameraPELLATOR.MoveCamToTopOfBoard();
        }
    }

    public void SetTrailLength(float Duration)
    {
        GetComponent<TrailRenderer>().time = Duration;
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "PBZoneTop")
        {

            MainCameraPELLATOR.MoveCamToMainPos();
        }
    }

    public void Launch(float LaunchForce)
    {
        // The default ForceMode acts over one fixed step, so the speed gained is force ×
        // fixedDeltaTime / mass; the plunger's cap check relies on this.
        GetComponent<Rigidbody>().AddForce(0, 0, LaunchForce);
    }

    public void CaptureAndShootUpwards()
    {
        GetComponent<Rigidbody>().Sleep();
        StartCoroutine(DelayedAwakeAndShootUp());
    }


    public IEnumerator DelayedAwakeAndShootUp()
    {
        yield return new WaitForSeconds(1f);
        GetComponent<Rigidbody>().WakeUp();
        GetComponent<Rigidbody>().AddForce(0, 0, 600);       
    }


    public void CaptureAndShootDown()
    {
        GetComponent<Rigidbody>().Sleep();
        StartCoroutine(DelayedAwakeAndShootDown());
    }

    public void CaptureAndShootRandom()
    {
        GetComponent<Rigidbody>().Sleep();
        StartCoroutine(DelayedAwakeAndShootRandom());
    }


    public IEnumerator DelayedAwakeAndShootRandom()
    {
        // Integer Range excludes the upper bound, giving -400 to 399. The second value is applied
        // on the z axis, and both are drawn before the wait.
        int RandomDirX = Random.Range(-400, 400);
        int RandomDirY = Random.Range(-400, 400);
        yield return new WaitForSeconds(0.5f);
        GetComponent<Rigidbody>().WakeUp();
        GetComponent<Rigidbody>().AddForce(RandomDirX, 0, RandomDirY);
       
    }

    public IEnumerator DelayedAwakeAndShootDown()
    {
        yield return new WaitForSeconds(0.5f);
        GetComponent<Rigidbody>().WakeUp();
        GetComponent<Rigidbody>().AddForce(0, 0, -100);
    }

    public void GoToSleep()
    {        
        GetComponent<Rigidbody>().Sleep();
    }

    public void PhysicsReset()
    {
        GetComponent<Rigidbody>().Sleep();
        StartCoroutine(DelayedPhysicsCall());
    }
    public IEnumerator DelayedPhysicsCall()
    {
        yield return new WaitForSeconds(0.1f);
        GetComponent<Rigidbody>().WakeUp();
    }

    public void Deactivate()
    {
          
            // The ID is reported before deactivation; deactivating the GameObject also stops any
            // capture coroutine still waiting.
            MCPDDD.PinBallDeathReport(PinBallIDNumber);
            gameObject.SetActive(false);

    }

    public void Swerve()
    {
        // Returns 1 or 2, so the ball is nudged 10 units left or right on x with even odds.
        RandomDirection = Random.Range(1, 3);

        switch (RandomDirection)
        {
            case 1: GetComponent<Rigidbody>().AddForce(10, 0, 0); break;
            case 2: GetComponent<Rigidbody>().AddForce(-10, 0, 0); break;
        }
    }

}

using UnityEngine;

public class CardFAllPhysicsScript : MonoBehaviour
{

    //This class NOTICES if the card has fallen off the game world in some time limit and returns it to the top.
    private float FallCheckingInterval = .20f;


    //For variations of action on the cards, they need to randomly change their force values...
    //Starting values...
    private int XForce;
    private int YForce;
    private int ZForce;

    //For the movement forces...
    private int XForceMove;
    private int YForceMove;
    private int ZForceMove;

    private float TimeDelay;


    void Awake()
    {
        RandomizeForces();

        TimeDelay = Random.Range(0f, 1.2f);

        // Checks every 0.2 s.
        InvokeRepeating("CheckFallDistance", .00001f, FallCheckingInterval);
    }


    public void RandomizeForces()
    {
        // The int Random.Range excludes the max: torque is -200 to 199, the X and Z moves are -1
        // or 0, and Y is 0 to 4.
        XForce = Random.Range(-200, 200);
        YForce = Random.Range(-200, 200);
        ZForce = Random.Range(-200, 200);

        XForceMove = Random.Range(-1, 1);
        YForceMove = Random.Range(0, 5);
        ZForceMove = Random.Range(-1, 1);
    }



    void FixedUpdate()
    {
        // Applied every physics step, so spin and drift are continuous.
        GetComponent<Rigidbody>().AddTorque(XForce, YForce, ZForce);

        GetComponent<Rigidbody>().AddForce(XForceMove, YForceMove, ZForceMove);



    }




    public void CheckFallDistance()
    {
        //find out if we've gone offscreen vertically...
        if (transform.position.y < -20)
        {
            //It's gone offscreen vertically, we'll reset it...
            Reset();
           


        }
    }




    public void Reset()
    {
        //When we reset, we sleep the physics..
        GetComponent<Rigidbody>().Sleep();


        Vector3 vector = transform.position;

        vector.y = Random.Range(18f, 26f);
        transform.position = vector;

        vector = transform.position;
        vector.z = 0;
        transform.position = vector;


        // Cards that fell outside x ±17 are brought back to between -10 and 10.
        if (transform.position.x > 17 || transform.position.x < -17)
        {
            vector = transform.position;

            vector.x = Random.Range(-10f, 10);

            transform.position = vector;
        }


        RandomizeForces();
        PhysicsReset();
    }



    public void PhysicsReset()
    {
        Invoke("DelayedPhysicsCall", .100f);
    }


    public void DelayedPhysicsCall()
    {
        GetComponent<Rigidbody>().WakeUp();
    }

}

using UnityEngine;

/// <summary>
/// Drives a HingeJoint spring: FireLeftFlipper swings it to the extended angle, SetFlipperDown
/// springs it back to restpos.
/// </summary>
public class LeftFlipperPELLATOR : MonoBehaviour
{
    // spring force used to flick the flipper
    private float power = 650.0f;
    // angle the flipper will reach when it is fired
    private float extended = 70.0f;
    // how hard the flipper will change back to the rest position
    private float recoil = 500.0f;
    /// <summary>
    /// Never assigned, so the rest target is 0 degrees.
    /// </summary>
    private float restpos;
    private float IsActive = 1;
    public int FlipperStatus;

    // set the flipper to off postion at game start
    private void Start()
    {   // set Y as axis of rotation
        // The spring must be enabled here because both fire and rest only change spring values.
        GetComponent<HingeJoint>().axis = Vector3.down;
        // use a spring to power the flipper to flick
        GetComponent<HingeJoint>().useSpring = true;
        // lower the pivot point axis of rotation
        Vector3 anchorPosition = GetComponent<HingeJoint>().anchor;
        anchorPosition.y = 0.01497852f;
        GetComponent<HingeJoint>().anchor = anchorPosition;

        // The flipper starts disabled; FireLeftFlipper does nothing until FlipperOn is called.
        IsActive = 0f;

        // move to flipper to rest position.
        SetFlipperDown();
    }

    public void KillFlipper()
    {
        IsActive = 0f;
    }

    public void FlipperOn()
    {
        IsActive = 1f;
    }

    // fires left flipper
    public void FireLeftFlipper()
    {
        // A disabled flipper ignores fire, but SetFlipperDown still works so it can return to
        // rest.
        if (IsActive == 1.0f)
        {
            JointSpring spring = GetComponent<HingeJoint>().spring;
            spring.spring = power;
            spring.damper = 3.0f;
            spring.targetPosition = extended;
            GetComponent<HingeJoint>().spring = spring;
        }
    }

    //	set the flipper down
    public void SetFlipperDown()
    {
        JointSpring spring = GetComponent<HingeJoint>().spring;
        spring.targetPosition = restpos;
        spring.spring = recoil;
        GetComponent<HingeJoint>().spring = spring;
    }
}

/*
 * Swings a right flipper by steering the HingeJoint spring on the same object: FireRightFlipper
 * aims it at the extended angle with a stiff spring, and SetFlipperDown returns it to rest. Start
 * switches firing off, so nothing happens until FlipperOn is called.
 */
using UnityEngine;

public class RightFlipperPELLATOR : MonoBehaviour {
	private float power = 650;
	private float extended = -70;
	private float recoil = 500;
	private float restpos;
	private float IsActive = 1;
	public int FlipperStatus;

	void Start () {
			this.GetComponent<HingeJoint>().axis = Vector3.down;
			this.GetComponent<HingeJoint>().useSpring = true;
			Vector3 anchor = this.GetComponent<HingeJoint>().anchor;
			anchor.y = 0.01497852f;
			this.GetComponent<HingeJoint>().anchor = anchor;
			IsActive = 0;
			SetFlipperDown();
	}

	public void KillFlipper (){
		IsActive = 0;
	}
	public void FlipperOn (){
		IsActive = 1;
	}

	public void FireRightFlipper(){
		//	Here is where we will run a function that flicks the flipper when the flipper button is pressed
		if(IsActive == 1){
			// JointSpring is a struct, so it is copied out, edited and written back to the joint.
			JointSpring springy = this.GetComponent<HingeJoint>().spring;
			springy.spring = power;
			springy.damper = 3f;
			springy.targetPosition = extended;
			this.GetComponent<HingeJoint>().spring = springy;
		}

	}
	public void SetFlipperDown(){
		JointSpring springy = this.GetComponent<HingeJoint>().spring;
		// restpos is never assigned, so it stays 0 and the rest angle is 0. The damper of 3 set
		// when firing stays in place.
		springy.targetPosition = restpos;
		springy.spring = recoil;
		this.GetComponent<HingeJoint>().spring = springy;
	}


} // End Script

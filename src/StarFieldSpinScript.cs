using UnityEngine;

public class StarFieldSpinScript : MonoBehaviour
{
	private Vector3 AuthoredScale;

	/// <summary>
	/// The authored scale is captured before any fitting so later fits use it as the minimum.
	/// </summary>
	void Start()
	{
		AuthoredScale = transform.localScale;
		FitToCamera();
		InvokeRepeating ("RotateTheBG", .00001f, TimeBetweenCalls); 
	}

	private float DegreesOfRotationPerCall = 0.2f;
	private float TimeBetweenCalls = 0.1f;

	// Extra margin applied to the computed diameter so the star field keeps the view covered.
	public float CoverMargin = 1.12f;

	public void RotateTheBG () { transform.Rotate(0,DegreesOfRotationPerCall,0); }

	void LateUpdate()
	{
		// Follow camera changes every frame.
		FitToCamera();
	}

	// Scale the star field sphere from the camera's distance and aspect so it
	// keeps the playfield covered.
	public void FitToCamera()
	{
		Camera cam = Camera.main;
		MeshFilter mesh = GetComponent<MeshFilter>();
		if (cam == null || mesh == null || mesh.sharedMesh == null) { return; }
		
		Vector3 toCenter = transform.position - cam.transform.position;
		float depth = Vector3.Dot(toCenter, cam.transform.forward);
		// A sphere at or behind the camera plane is left at its current scale.
		if (depth <= 0f) { return; }

		// Perpendicular distance from the camera axis to the sphere center.
		float lateral = (toCenter - cam.transform.forward * depth).magnitude;
		float halfHeight = depth * Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
		// Half the view diagonal plus the off-axis offset, widened by CoverMargin; e.g. halfHeight
		// 5, aspect 0.75 gives 6.25, plus 0 offset times 1.12 gives 7.
		float diameter = (halfHeight * Mathf.Sqrt(1f + cam.aspect * cam.aspect) + lateral) * CoverMargin;

		Vector3 extents = mesh.sharedMesh.bounds.extents;
		float factorX = Mathf.Max(AuthoredScale.x, diameter / extents.x);
		float factorZ = Mathf.Max(AuthoredScale.z, diameter / extents.z);
		// X and Z share one factor so the spinning sphere stays round about its Y axis.
		float uniform = Mathf.Max(factorX, factorZ);
		transform.localScale = new Vector3(uniform, AuthoredScale.y, uniform);
	}
}

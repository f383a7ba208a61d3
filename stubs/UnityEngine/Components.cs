// Stands in for the game engine's built-in components and assets (UnityEngine): plain state that
// the player prints. No renderer, no sound output, no physics solver: Physics.Raycast tests boxes
// taken from transforms, and a Rigidbody turns forces and gravity into velocity at the next fixed
// step and moves along it, with no collisions.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum TextAlignment { Left, Center, Right }
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }
	public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }

	public class Texture : Object { }

	public class Texture2D : Texture
	{
		public Texture2D(string name) { this.name = name; }
		public static readonly Texture2D whiteTexture = new Texture2D("white");
	}

	public class Font : Object
	{
		public int fontSize;
		public Font(string name) { this.name = name; }
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	public class AnimationClip : Object
	{
		public AnimationClip(string name) { this.name = name; }
	}

	public class Mesh : Object
	{
		public Vector2[] uv = new Vector2[4];
		public Bounds bounds = new Bounds(Vector3.zero, Vector3.one);
		public Mesh(string name) { this.name = name; }
		internal Mesh Clone() { Mesh m = new Mesh(name); m.uv = (Vector2[])uv.Clone(); m.bounds = bounds; return m; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Material(string name) { this.name = name; }
		public Material(Material source) { name = source.name; color = source.color; mainTexture = source.mainTexture; }
		/// <summary>
		/// The property name is ignored in this stub, and both calls use the single color field;
		/// Unity reads and writes the named shader property.
		/// </summary>
		public Color GetColor(string name) { return color; }
		public void SetColor(string name, Color value) { color = value; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial = new Material("Default");
		public bool isVisible { get; internal set; }
		[NonSerialized] bool own;
		// The first read gives this renderer its own copy.
		public Material material
		{
			get { if (!own) { sharedMaterial = new Material(sharedMaterial); own = true; } return sharedMaterial; }
			set { sharedMaterial = value; own = true; }
		}
	}

	public class TrailRenderer : Renderer
	{
		public float time = 5f;
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;
		[NonSerialized] bool own;
		public Mesh mesh
		{
			get { if (!own && sharedMesh != null) { sharedMesh = sharedMesh.Clone(); own = true; } return sharedMesh; }
			set { sharedMesh = value; own = true; }
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public float pitch = 1f;
		public float volume = 1f;
		public bool isPlaying { get; private set; }
		/// <summary>The one-shots played since the host last cleared this list.</summary>
		public readonly List<string> OneShots = new List<string>();
		/// <summary>
		/// isPlaying stays true until Pause or Stop here; in Unity it turns false once a
		/// non-looping clip ends.
		/// </summary>
		public void Play() { isPlaying = true; }
		public void Pause() { isPlaying = false; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { OneShots.Add(clip == null ? "null" : clip.name); }
	}

	public class Animation : Behaviour
	{
		public string clip = "";
		/// <summary>
		/// Play only records the clip name, and CrossFade also ignores fadeLength; nothing is
		/// animated, unlike Unity.
		/// </summary>
		public void Play(string animation) { clip = animation; }
		public void CrossFade(string animation, float fadeLength) { clip = animation; }
	}

	public class Rigidbody : Component
	{
		public float mass = 1f;
		public float maxLinearVelocity = 1e16f;
		Vector3 velocity;
		public Vector3 angularVelocity;
		public bool useGravity = true;
		[NonSerialized] Vector3 pendingForce, pendingTorque;
		public bool IsSleeping() { return sleeping; }
		[NonSerialized] bool sleeping;

		public Vector3 linearVelocity
		{
			get { return velocity; }
			set { velocity = value.magnitude > maxLinearVelocity ? value.normalized * maxLinearVelocity : value; if (value.sqrMagnitude > 0) sleeping = false; }
		}

		Vector3 Change(Vector3 f, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Force: return f * (Time.fixedDeltaTime / mass);
				case ForceMode.Acceleration: return f * Time.fixedDeltaTime;
				case ForceMode.Impulse: return f / mass;
				default: return f;
			}
		}

		public void AddForce(Vector3 force, ForceMode mode) { pendingForce += Change(force, mode); sleeping = false; }
		public void AddForce(float x, float y, float z, ForceMode mode) { AddForce(new Vector3(x, y, z), mode); }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
		/// <summary>
		/// The position is ignored in this stub, so no torque is added; Unity adds torque when the
		/// force acts away from the centre of mass.
		/// </summary>
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force) { AddForce(force, mode); }
		public void AddTorque(float x, float y, float z, ForceMode mode) { pendingTorque += Change(new Vector3(x, y, z), mode); sleeping = false; }
		public void AddTorque(float x, float y, float z) { AddTorque(x, y, z, ForceMode.Force); }
		public void Sleep() { sleeping = true; velocity = Vector3.zero; angularVelocity = Vector3.zero; pendingForce = pendingTorque = Vector3.zero; }
		public void WakeUp() { sleeping = false; }

		internal void Step()
		{
			if (sleeping) return;
			linearVelocity = velocity + pendingForce + (useGravity ? new Vector3(0, -9.81f * Time.fixedDeltaTime, 0) : Vector3.zero);
			// Angular velocity accumulates but never turns the transform here, whereas Unity
			// rotates the body.
			angularVelocity += pendingTorque;
			pendingForce = pendingTorque = Vector3.zero;
			// No solver: the body only moves along its velocity.
			transform.position += velocity * Time.fixedDeltaTime;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 size = Vector3.one;

		// A box from the transform: its position, and its scale times the collider's size.
		internal bool Intersect(Ray ray, out float distance)
		{
			distance = 0f;
			// The box ignores the transform's rotation, the parents' scale and any collider
			// centre, unlike Unity's BoxCollider.
			Vector3 c = transform.position, e = Vector3.Scale(transform.localScale, size) * 0.5f;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { c.x - Math.Abs(e.x), c.y - Math.Abs(e.y), c.z - Math.Abs(e.z) }, hi = { c.x + Math.Abs(e.x), c.y + Math.Abs(e.y), c.z + Math.Abs(e.z) };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-9f) { if (o[i] < lo[i] || o[i] > hi[i]) return false; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			if (far < Math.Max(near, 0f)) return false;
			distance = Math.Max(near, 0f);
			return true;
		}
	}

	public class BoxCollider : Collider { }

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
		public float separation;
	}

	public class Collision
	{
		public GameObject gameObject;
		public ContactPoint[] contacts;
	}

	public struct JointSpring
	{
		public float spring;
		public float damper;
		public float targetPosition;
	}

	public class Joint : Component
	{
		public Vector3 anchor;
		public Vector3 axis = new Vector3(1, 0, 0);
	}

	public class HingeJoint : Joint
	{
		public bool useSpring;
		public JointSpring spring;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Vector3 point;
	}

	public static class Physics
	{
		/// <summary>
		/// This stub ignores layerMask and tests every active collider, whereas Unity skips layers
		/// outside the mask.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = -5, QueryTriggerInteraction queryTriggerInteraction = QueryTriggerInteraction.UseGlobal)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance;
			bool found = false;
			foreach (GameObject g in Engine.Objects)
			{
				if (!g.activeInHierarchy) continue;
				Collider col = g.GetComponent<Collider>();
				float d;
				if (col == null || !col.enabled || (col.isTrigger && queryTriggerInteraction == QueryTriggerInteraction.Ignore)) continue;
				if (col.Intersect(ray, out d) && d <= best)
				{
					best = d;
					found = true;
					hitInfo = new RaycastHit { collider = col, distance = d, point = ray.origin + ray.direction * d };
				}
			}
			return found;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;
		public Color backgroundColor = Color.black;
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		public static Camera main
		{
			get
			{
				foreach (GameObject g in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					Camera c = g.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 pos)
		{
			float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			Vector3 local = new Vector3((pos.x / Screen.width * 2f - 1f) * t * aspect, (pos.y / Screen.height * 2f - 1f) * t, 1f);
			return new Ray(transform.position, transform.rotation * local);
		}

		internal bool Sees(Vector3 point)
		{
			Vector3 p = WorldToScreenPoint(point);
			return p.z > 0f && p.x >= 0f && p.x <= Screen.width && p.y >= 0f && p.y <= Screen.height;
		}

		/// <summary>Pixels (origin bottom-left) of a point in front of the camera.</summary>
		public Vector3 WorldToScreenPoint(Vector3 point)
		{
			Quaternion r = transform.rotation;
			Quaternion inverse = new Quaternion(-r.x, -r.y, -r.z, r.w);
			Vector3 local = inverse * (point - transform.position);
			float t = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			return new Vector3((local.x / local.z / (t * aspect) + 1f) * 0.5f * Screen.width, (local.y / local.z / t + 1f) * 0.5f * Screen.height, local.z);
		}
	}
}

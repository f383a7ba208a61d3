// Stands in for the game engine's runtime (UnityEngine): the scene list and loading, the frame
// loop with its message order, coroutines, invokes, copies and destroys. The host part (the player)
// and the tests drive it through Engine: register scenes, load one, run frames, feed input and
// contacts, read what OnGUI drew.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal class Invocation { public string name; public float due; public float rate; }

		internal static readonly object NoArgument = new object();
		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		internal static List<GameObject> Objects = new List<GameObject>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static string pendingScene;
		static float fixedTime;
		internal static bool Building;
		public static int FrameCount { get; private set; }
		public static string SceneName { get; private set; }
		public static bool QuitRequested { get; internal set; }

		/// <summary>Where Debug.Log lines go.</summary>
		public static Action<string> Log = Console.WriteLine;
		/// <summary>Told of each scene that loads.</summary>
		public static Action<string> SceneLoaded = delegate { };

		public static IReadOnlyList<GameObject> SceneObjects { get { return Objects; } }

		public static void AddScene(string name, Action build) { scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		/// <summary>Forgets the scenes, the objects and the clock, for a fresh start.</summary>
		public static void Reset()
		{
			scenes.Clear();
			Objects = new List<GameObject>();
			destroys.Clear();
			pendingScene = null;
			fixedTime = 0f;
			QuitRequested = false;
			FrameCount = 0;
			Time.Reset();
			Input.Reset();
			GUI.Drawn.Clear();
		}

		internal static void RequestLoad(string name)
		{
			if (!scenes.Any(s => s.Key == name)) { Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings"); return; }
			pendingScene = name;
		}

		internal static void RequestLoad(int index)
		{
			if (index < 0 || index >= scenes.Count) { Debug.LogError("Cannot load scene: Invalid scene index " + index); return; }
			pendingScene = scenes[index].Key;
		}

		public static void LoadScene(int index) { LoadNow(scenes[index].Key); }

		public static void LoadScene(string name) { LoadNow(name); }

		static void LoadNow(string name)
		{
			foreach (GameObject g in Objects.ToArray()) Remove(g);
			Objects = new List<GameObject>();
			destroys.Clear();
			Time.timeSinceLevelLoad = 0f;
			SceneName = name;
			Building = true;
			try { scenes.First(s => s.Key == name).Value(); }
			finally { Building = false; }
			SceneLoaded(name);
			foreach (GameObject g in Objects.ToArray()) g.Activate();
		}

		internal static void Register(GameObject g) { Objects.Add(g); }

		/// <summary>Makes a built object a prefab: an asset that gets no calls and that Find never finds.</summary>
		public static GameObject Prefab(GameObject g)
		{
			Objects.Remove(g);
			g.isPrefab = true;
			return g;
		}

		/// <summary>Any object of the scene by name, active or not.</summary>
		public static GameObject Get(string name)
		{
			return Objects.FirstOrDefault(g => g.name == name);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			foreach (GameObject g in Objects.ToArray())
				foreach (Component c in g.components.ToArray())
				{
					MonoBehaviour m = c as MonoBehaviour;
					if (m != null && m.enabled && g.activeInHierarchy && !m.destroyed) yield return m;
				}
		}

		/// <summary>One frame of the given real length, in the engine's order.</summary>
		public static void Frame(float seconds)
		{
			FrameCount++;
			Time.Advance(seconds);
			Input.BeginFrame();
			RunStarts();
			fixedTime += Time.deltaTime;
			float frameDelta = Time.deltaTime;
			// The fixed steps run until the stored time is used up, with no cap, while Unity
			// limits catch-up in one frame with Time.maximumDeltaTime; a long frame here runs
			// every missed FixedUpdate and physics step.
			while (fixedTime >= Time.fixedDeltaTime - 1e-6f)
			{
				fixedTime -= Time.fixedDeltaTime;
				Time.deltaTime = Time.fixedDeltaTime;
				foreach (MonoBehaviour m in Live()) Call(m, "FixedUpdate");
				foreach (GameObject g in Objects.ToArray())
				{
					Rigidbody r = g.GetComponent<Rigidbody>();
					if (r != null && g.activeInHierarchy) r.Step();
				}
				Time.deltaTime = frameDelta;
			}
			RunStarts();
			foreach (MonoBehaviour m in Live()) Call(m, "Update");
			foreach (MonoBehaviour m in Live())
				foreach (Coroutine c in m.coroutines.ToArray())
					if (!c.done && FrameCount >= c.resumeFrame && Time.time >= c.resumeAt - 1e-5f) Step(c);
			foreach (GameObject g in Objects.ToArray())
				foreach (Component c in g.components.ToArray())
				{
					MonoBehaviour m = c as MonoBehaviour;
					if (m == null || m.destroyed) continue;
					m.coroutines.RemoveAll(x => x.done);
					for (int guard = 0; guard < 100; guard++)
					{
						Invocation due = m.invokes.Where(i => Time.time >= i.due - 1e-5f).OrderBy(i => i.due).FirstOrDefault();
						if (due == null || m.destroyed) break;
						if (due.rate > 0f) due.due += due.rate; else m.invokes.Remove(due);
						Call(m, due.name);
					}
				}
			foreach (MonoBehaviour m in Live()) Call(m, "LateUpdate");
			CheckVisibility();
			GUI.RunPasses(Live);
			// Destroys take effect here only after LateUpdate and OnGUI, while Unity carries them
			// out after the current Update loop and before rendering; a destroyed component is
			// just removed and marked, and gets neither the OnDisable nor the OnDestroy that Unity
			// sends it.
			foreach (KeyValuePair<Object, float> d in destroys.ToArray())
				if (Time.time >= d.Value - 1e-5f)
				{
					destroys.Remove(d);
					if (d.Key is GameObject) Remove((GameObject)d.Key);
					else if (d.Key is Component) { Component c = (Component)d.Key; c.gameObject.components.Remove(c); c.destroyed = true; }
				}
			Input.EndFrame();
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				LoadNow(name);
			}
		}

		// A renderer that leaves the view of every enabled camera hears OnBecameInvisible.
		static void CheckVisibility()
		{
			List<Camera> cameras = Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).Where(c => c != null && c.enabled).ToList();
			foreach (GameObject g in Objects.ToArray())
			{
				Renderer r = g.GetComponent<Renderer>();
				if (r == null || !g.activeInHierarchy || !r.enabled) continue;
				bool seen = cameras.Any(c => c.Sees(g.transform.position));
				// Only OnBecameInvisible is sent, and cameras are asked only about the object's
				// position; Unity also sends OnBecameVisible when a renderer comes back into view.
				if (r.isVisible && !seen) CallAll(g, "OnBecameInvisible", NoArgument);
				r.isVisible = seen;
			}
		}

		static void RunStarts()
		{
			foreach (MonoBehaviour m in Live())
				if (!m.started)
				{
					m.started = true;
					Call(m, "Start");
				}
		}

		internal static void AwakeAndEnable(Component c)
		{
			Call(c, "Awake");
			Behaviour b = c as Behaviour;
			if (b != null && b.enabled) Call(c, "OnEnable");
		}

		internal static void Deactivate(GameObject g)
		{
			if (!g.awoken) return;
			foreach (Component c in g.components.ToArray())
			{
				MonoBehaviour m = c as MonoBehaviour;
				if (m == null) continue;
				if (m.enabled) Call(m, "OnDisable");
				m.StopAllCoroutines();
			}
		}

		static void Remove(GameObject g)
		{
			if (g.destroyed) return;
			if (g.active) Deactivate(g);
			foreach (Component c in g.components.ToArray())
			{
				if (g.awoken) Call(c, "OnDestroy");
				MonoBehaviour m = c as MonoBehaviour;
				if (m != null) { m.invokes.Clear(); m.coroutines.Clear(); }
				c.destroyed = true;
			}
			g.destroyed = true;
			Objects.Remove(g);
		}

		internal static void ScheduleDestroy(Object obj, float t)
		{
			if (!ReferenceEquals(obj, null)) destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		internal static void Step(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { c.done = true; Debug.LogError(e.ToString()); return; }
			if (!more) { c.done = true; return; }
			// Any yielded value other than WaitForSeconds, a nested IEnumerator or a Coroutine
			// included, resumes on the next frame, whereas Unity waits for a nested coroutine to
			// finish.
			WaitForSeconds w = c.routine.Current as WaitForSeconds;
			c.resumeFrame = FrameCount + 1;
			c.resumeAt = w != null ? Time.time + w.seconds : 0f;
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal static MethodInfo Method(Type t, string name)
		{
			string key = t.FullName + "." + name;
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type s = t; s != null && m == null; s = s.BaseType)
					m = s.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == name && x.GetParameters().Length <= 1).OrderBy(x => x.GetParameters().Length).FirstOrDefault();
				methods[key] = m;
			}
			return m;
		}

		/// <summary>Calls a message by name on one component, if it has it; a returned IEnumerator becomes a coroutine.</summary>
		internal static bool Message(Component c, string name, object value, bool startRoutines)
		{
			if (c.destroyed) return false;
			MethodInfo m = Method(c.GetType(), name);
			if (m == null) return false;
			object[] args = new object[m.GetParameters().Length];
			if (args.Length == 1) args[0] = value == NoArgument ? null : value;
			object result;
			try { result = m.Invoke(c, args); }
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException.ToString()); return true; }
			if (startRoutines && result is IEnumerator && c is MonoBehaviour) ((MonoBehaviour)c).StartCoroutine((IEnumerator)result);
			return true;
		}

		internal static void Call(Component c, string name) { Message(c, name, NoArgument, name == "Start"); }

		/// <summary>Calls a message on every component of an object, as the engine does for contacts.</summary>
		internal static void CallAll(GameObject g, string name, object value)
		{
			if (!g.activeInHierarchy) return;
			foreach (Component c in g.components.ToArray())
			{
				Behaviour b = c as Behaviour;
				// Disabled behaviours are skipped here, while Unity also sends collision and
				// trigger messages to disabled MonoBehaviours.
				if (b == null || b.enabled) Message(c, name, value, true);
			}
		}

		/// <summary>The ball entered (or left) a trigger: both objects hear of it.</summary>
		public static void Trigger(GameObject obj, GameObject zone, bool enter)
		{
			string msg = enter ? "OnTriggerEnter" : "OnTriggerExit";
			CallAll(zone, msg, obj.GetComponent<Collider>());
			CallAll(obj, msg, zone.GetComponent<Collider>());
		}

		/// <summary>The ball hit a collider, with the contact normal.</summary>
		public static void Hit(GameObject obj, GameObject other, Vector3 normal)
		{
			ContactPoint p = new ContactPoint { point = obj.transform.position, normal = normal };
			CallAll(other, "OnCollisionEnter", new Collision { gameObject = obj, contacts = new[] { p } });
			CallAll(obj, "OnCollisionEnter", new Collision { gameObject = other, contacts = new[] { p } });
		}

		// Copies an object and its components; references to the object itself or its components
		// point to the copies, arrays and lists are copied, engine state starts afresh.
		internal static GameObject Copy(GameObject source)
		{
			GameObject copy = new GameObject(source.name + "(Clone)", true);
			copy.tag = source.tag;
			copy.active = source.active;
			Dictionary<object, object> map = new Dictionary<object, object>();
			map[source] = copy;
			foreach (Component c in source.components)
			{
				Component n = (Component)Activator.CreateInstance(c.GetType());
				n.gameObject = copy;
				copy.components.Add(n);
				map[c] = n;
				if (n is Transform) copy.SetTransform((Transform)n);
			}
			foreach (Component c in source.components)
			{
				object n = map[c];
				for (Type t = c.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						if (f.DeclaringType == typeof(MonoBehaviour) || f.DeclaringType == typeof(Object) || f.IsNotSerialized) continue;
						if (c is MonoBehaviour && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
						f.SetValue(n, Remap(f.GetValue(c), map));
					}
			}
			return copy;
		}

		static object Remap(object v, Dictionary<object, object> map)
		{
			if (v == null) return null;
			object m;
			if (!(v is ValueType) && map.TryGetValue(v, out m)) return m;
			Array a = v as Array;
			if (a != null)
			{
				Array n = (Array)a.Clone();
				for (int i = 0; i < n.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
				return n;
			}
			IList l = v as IList;
			if (l != null && v.GetType().IsGenericType)
			{
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object o in l) n.Add(Remap(o, map));
				return n;
			}
			// Any other reference, such as an instance of a plain serializable class, stays shared
			// with the source, while Unity's Instantiate gives such an instance its own copy.
			return v;
		}
	}
}

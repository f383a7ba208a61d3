// The host part that stands in for the game engine's player: it loads build index 0, runs frames
// at 60 per second of game time, turns typed commands into keys, clicks, touches and ball contacts,
// and prints the screen and the state of objects. Commands, one a line:
//   wait SECONDS | down KEY | up KEY | press KEY | type TEXT | click X Y | click NAME
//   touch X Y | untouch X Y | enter OBJECT ZONE | leave OBJECT ZONE | hit OBJECT COLLIDER [NX NY NZ]
//   screen | show NAME | seed N | quit
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Player
{
	const float FrameTime = 1f / 60f;
	static TextWriter output;

	/// <summary>Runs the registered scenes from build index 0 (or on from where they are) until quit, the end of input or Application.Quit.</summary>
	public static void Run(TextReader input, TextWriter output, bool fromStart = true)
	{
		Player.output = output;
		PlayerPrefs.Path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";
		Engine.Log = output.WriteLine;
		Engine.SceneLoaded = name => output.WriteLine("Loaded scene " + name);
		if (fromStart) Engine.LoadScene(0);
		string line;
		while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0 || line.StartsWith("#")) continue;
			if (line == "quit") break;
			try { Command(line); }
			catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
			{
				output.WriteLine("? " + line + " (" + e.Message + ")");
			}
		}
		output.WriteLine("Application quit");
	}

	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.QuitRequested; i++) Engine.Frame(FrameTime);
	}

	// The active object of that name first, as several pooled copies share one.
	static GameObject Named(string name)
	{
		GameObject g = GameObject.Find(name) ?? Engine.Get(name);
		if (g == null) throw new ArgumentException("no object " + name);
		return g;
	}

	static void Command(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string rest = line.Substring(w[0].Length).Trim();
		switch (w[0])
		{
			case "wait": Frames(Math.Max(1, (int)Math.Round(Number(w[1]) / FrameTime))); break;
			case "down": Key(w[1], true); Frames(1); break;
			case "up": Key(w[1], false); Frames(1); break;
			case "press": Key(w[1], true); Frames(1); Key(w[1], false); Frames(1); break;
			case "type": Input.Type(rest); Frames(1); break;
			case "click":
				Input.Click(w.Length == 3 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out _) ? new Vector2(Number(w[1]), Number(w[2])) : PointOf(rest));
				Frames(1);
				break;
			case "touch": Input.TouchAt(new Vector2(Number(w[1]), Number(w[2])), TouchPhase.Began); Frames(1); break;
			case "untouch": Input.TouchAt(new Vector2(Number(w[1]), Number(w[2])), TouchPhase.Ended); Frames(1); break;
			case "enter": Meet(Named(w[1]), Named(w[2])); Engine.Trigger(Named(w[1]), Named(w[2]), true); Frames(1); break;
			case "leave": Engine.Trigger(Named(w[1]), Named(w[2]), false); Frames(1); break;
			case "hit":
				Vector3 normal = w.Length >= 6 ? new Vector3(Number(w[3]), Number(w[4]), Number(w[5])) : new Vector3(0, 0, -1);
				Meet(Named(w[1]), Named(w[2]));
				Engine.Hit(Named(w[1]), Named(w[2]), normal);
				Frames(1);
				break;
			case "screen": Screen(); break;
			case "show": Show(Named(rest)); break;
			case "seed": UnityEngine.Random.InitState((int)Number(w[1])); break;
			default: output.WriteLine("? " + line); break;
		}
	}

	// A contact happens where the other object is, so the ball is put there first.
	static void Meet(GameObject ball, GameObject other)
	{
		ball.transform.position = other.transform.position;
	}

	static void Key(string key, bool down)
	{
		if (down && key == "return") Input.Type("\n");
		if (down) Input.KeyDown(key); else Input.KeyUp(key);
	}

	// The screen point of an object's collider, or the centre of the GUI button with that text.
	static Vector2 PointOf(string name)
	{
		GameObject g = GameObject.Find(name);
		if (g != null && g.GetComponent<Collider>() != null && Camera.main != null)
			return Camera.main.WorldToScreenPoint(g.transform.position);
		Drawn b = GUI.Drawn.FirstOrDefault(d => d.Kind == "button" && d.Text == name);
		if (b == null) throw new ArgumentException("nothing to click named " + name);
		return new Vector2(b.Rect.x + b.Rect.width / 2, UnityEngine.Screen.height - (b.Rect.y + b.Rect.height / 2));
	}

	static void Screen()
	{
		output.WriteLine("scene " + Engine.SceneName + " (time " + Time.timeSinceLevelLoad.ToString("0.00", CultureInfo.InvariantCulture) + " s)");
		foreach (Drawn d in GUI.Drawn)
			if (d.Kind != "texture" && !string.IsNullOrEmpty(d.Text) || d.Kind == "textfield")
				output.WriteLine("  " + d.Kind + " " + d.Rect + " " + Quote(d.Text));
		foreach (GameObject g in Engine.SceneObjects)
			foreach (Component c in g.GetComponents<Component>())
				if (c.GetType().Name == "LegacyGUIText" && g.activeInHierarchy)
					output.WriteLine("  text " + g.name + " " + Quote((string)c.GetType().GetField("text").GetValue(c)));
	}

	static string Quote(string s) { return "\"" + (s ?? "").Replace("\n", "\\n") + "\""; }

	static void Show(GameObject g)
	{
		Transform t = g.transform;
		output.WriteLine(g.name + ": active " + g.activeSelf + ", position " + t.position + ", rotation " + t.localEulerAngles + ", scale " + t.localScale);
		Renderer r = g.GetComponent<Renderer>();
		if (r != null)
		{
			Material m = r.sharedMaterial;
			output.WriteLine("  renderer enabled " + r.enabled + ", colour " + m.color + ", texture " + (m.mainTexture == null ? "none" : m.mainTexture.name));
		}
		MeshFilter f = g.GetComponent<MeshFilter>();
		if (f != null && f.sharedMesh != null)
			output.WriteLine("  mesh " + f.sharedMesh.name + ", uv " + string.Join(" ", f.sharedMesh.uv.Select(v => v.ToString())));
		AudioSource a = g.GetComponent<AudioSource>();
		if (a != null)
		{
			output.WriteLine("  audio clip " + (a.clip == null ? "none" : a.clip.name) + ", playing " + a.isPlaying + ", loop " + a.loop + ", volume " + a.volume.ToString("0.##", CultureInfo.InvariantCulture) + ", pitch " + a.pitch.ToString("0.##", CultureInfo.InvariantCulture) + ", one-shots [" + string.Join(", ", a.OneShots) + "]");
			a.OneShots.Clear();
		}
		Rigidbody b = g.GetComponent<Rigidbody>();
		if (b != null) output.WriteLine("  velocity " + b.linearVelocity + ", sleeping " + b.IsSleeping());
		HingeJoint h = g.GetComponent<HingeJoint>();
		if (h != null) output.WriteLine("  hinge spring target " + h.spring.targetPosition + ", spring " + h.spring.spring + ", use spring " + h.useSpring);
		Animation n = g.GetComponent<Animation>();
		if (n != null) output.WriteLine("  animation " + n.clip);
		Camera c = g.GetComponent<Camera>();
		if (c != null) output.WriteLine("  camera background " + c.backgroundColor);
		TrailRenderer tr = g.GetComponent<TrailRenderer>();
		if (tr != null) output.WriteLine("  trail time " + tr.time);
		Collider col = g.GetComponent<Collider>();
		if (col != null) output.WriteLine("  collider enabled " + col.enabled);
		foreach (Component s in g.GetComponents<Component>())
			if (s is MonoBehaviour) output.WriteLine("  script " + s.GetType().Name + (((MonoBehaviour)s).enabled ? "" : " (disabled)"));
	}
}

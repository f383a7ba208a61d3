// Stands in for the game engine's services (UnityEngine): time, input (buttons from the project's
// ProjectSettings/InputManager.asset), screen, application, log, saved preferences, scene loading
// and the script attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// Fixed at 0.02 and read-only here, whereas Unity lets scripts set the fixed time step.
		/// </summary>
		public static float fixedDeltaTime { get { return 0.02f; } }
		public static float time { get; private set; }
		public static float timeScale = 1f;
		public static float timeSinceLevelLoad { get; internal set; }

		internal static void Advance(float seconds)
		{
			deltaTime = seconds * timeScale;
			time += deltaTime;
			timeSinceLevelLoad += deltaTime;
		}

		internal static void Reset() { time = 0f; deltaTime = 0f; timeScale = 1f; timeSinceLevelLoad = 0f; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
		static readonly HashSet<string> nextDown = new HashSet<string>(), nextUp = new HashSet<string>();
		static readonly List<Touch> touchList = new List<Touch>(), nextTouches = new List<Touch>();
		static bool click, nextClick;
		static Dictionary<string, string> buttons;
		internal static string typed = "", nextTyped = "";

		/// <summary>The input settings file; found beside the program or above it when not set.</summary>
		public static string SettingsPath;

		public static Vector3 mousePosition { get; private set; }

		// Host side: what the player feeds before the next frame.
		public static void KeyDown(string key) { nextDown.Add(key); }
		public static void KeyUp(string key) { nextUp.Add(key); }
		public static void Type(string text) { nextTyped += text; }
		public static void Click(Vector2 pixel) { mousePosition = pixel; nextClick = true; }
		public static void TouchAt(Vector2 pixel, TouchPhase phase) { nextTouches.Add(new Touch { position = pixel, phase = phase, fingerId = nextTouches.Count }); }

		internal static void Reset()
		{
			held.Clear(); down.Clear(); up.Clear(); nextDown.Clear(); nextUp.Clear();
			touchList.Clear(); nextTouches.Clear(); click = nextClick = false; typed = nextTyped = "";
		}

		internal static void BeginFrame()
		{
			foreach (string k in nextDown) if (held.Add(k)) down.Add(k);
			foreach (string k in nextUp) if (held.Remove(k)) up.Add(k);
			nextDown.Clear(); nextUp.Clear();
			click = nextClick; nextClick = false;
			typed = nextTyped; nextTyped = "";
			// A touch that began stays down (stationary) until it ends.
			for (int i = 0; i < touchList.Count; i++)
			{
				Touch t = touchList[i];
				t.phase = TouchPhase.Stationary;
				touchList[i] = t;
			}
			foreach (Touch t in nextTouches)
			{
				int i = touchList.FindIndex(x => x.phase == TouchPhase.Stationary);
				if (t.phase == TouchPhase.Began || i < 0) touchList.Add(t);
				else touchList[i] = t;
			}
			nextTouches.Clear();
		}

		internal static void EndFrame()
		{
			down.Clear(); up.Clear(); click = false; typed = "";
			touchList.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
		}

		static string Key(string buttonName)
		{
			if (buttons == null)
			{
				buttons = new Dictionary<string, string>();
				string name = null;
				foreach (string line in File.ReadAllLines(SettingsPath ?? FindSettings()))
				{
					string l = line.Trim();
					if (l.StartsWith("m_Name:")) name = l.Substring(7).Trim();
					else if (l.StartsWith("positiveButton:") && name != null && !buttons.ContainsKey(name)) buttons[name] = l.Substring(15).Trim();
				}
			}
			string key;
			if (!buttons.TryGetValue(buttonName, out key)) throw new ArgumentException("Input Button " + buttonName + " is not setup.");
			return key;
		}

		static string FindSettings()
		{
			foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
				for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
				{
					string p = Path.Combine(d.FullName, "ProjectSettings", "InputManager.asset");
					if (File.Exists(p)) return p;
				}
			throw new FileNotFoundException("ProjectSettings/InputManager.asset");
		}

		public static bool GetButton(string buttonName) { return held.Contains(Key(buttonName)); }
		public static bool GetButtonDown(string buttonName) { return down.Contains(Key(buttonName)); }
		public static bool GetButtonUp(string buttonName) { return up.Contains(Key(buttonName)); }
		public static bool GetKeyDown(string name) { return down.Contains(name); }
		/// <summary>
		/// Only button 0 can report a press here; Unity also reports the right and middle mouse
		/// buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && click; }
		public static int touchCount { get { return touchList.Count; } }
		public static Touch GetTouch(int index) { return touchList[index]; }
		public static Touch[] touches { get { return touchList.ToArray(); } }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1024 by 768 here, where Unity reports the size of the actual window.
		/// </summary>
		public static int width = 1024;
		public static int height = 768;
	}

	public static class Application
	{
		/// <summary>
		/// Only raises a flag for the host to act on; a built Unity player closes the application.
		/// </summary>
		public static void Quit() { Engine.QuitRequested = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Engine.Log("Error: " + message); }
	}

	/// <summary>Preferences kept in a plain text file, one "key<TAB>value" a line.</summary>
	public static class PlayerPrefs
	{
		static string path = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		public static string Path { get { return path; } set { path = value; values = null; } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(path))
						foreach (string line in File.ReadAllLines(path))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
						}
				}
				return values;
			}
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			File.WriteAllLines(path, values.Select(kv => kv.Key + "\t" + kv.Value));
		}

		public static int GetInt(string key, int defaultValue)
		{
			string s;
			int v;
			return Values.TryGetValue(key, out s) && int.TryParse(s, out v) ? v : defaultValue;
		}
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static void SetInt(string key, int value) { Set(key, value.ToString()); }
		public static string GetString(string key, string defaultValue) { string s; return Values.TryGetValue(key, out s) ? s : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		/// <summary>
		/// Newlines and tabs become spaces so that the one-line-per-entry file keeps its shape;
		/// Unity stores the string as given.
		/// </summary>
		public static void SetString(string key, string value) { Set(key, value.Replace("\n", " ").Replace("\t", " ")); }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteAlways : Attribute { }

	[AttributeUsage(AttributeTargets.Field)]
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

	[AttributeUsage(AttributeTargets.Field)]
	public class TextAreaAttribute : Attribute
	{
		public TextAreaAttribute() { }
		public TextAreaAttribute(int minLines, int maxLines) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute { }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(int sceneBuildIndex) { Engine.RequestLoad(sceneBuildIndex); }
		public static void LoadScene(string sceneName) { Engine.RequestLoad(sceneName); }
	}
}

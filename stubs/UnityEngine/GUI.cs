// Stands in for the game engine's immediate-mode GUI (UnityEngine): nothing is rendered; what
// OnGUI draws each frame (labels, buttons, windows, text fields, textures) is kept with its text
// and screen rectangle for the player to print. A click counts for the button under it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Records what each OnGUI pass draws in GUI.Drawn instead of rendering it; every text field
	/// takes each typed character, because nothing holds keyboard focus, unlike Unity.
	/// </summary>
	public enum EventType { MouseDown, MouseUp, KeyDown, KeyUp, Repaint, Layout }

	public class Event
	{
		public EventType type;
		public char character;
		public static Event current { get; internal set; } = new Event { type = EventType.Repaint };
	}

	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
	}

	public class GUIStyleState
	{
		public Color textColor = Color.black;
	}

	public class GUIStyle
	{
		public string name = "";
		public Font font;
		public int fontSize;
		public FontStyle fontStyle;
		public bool richText;
		public bool wordWrap;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();

		public GUIStyle() { }
		public GUIStyle(GUIStyle other)
		{
			name = other.name; font = other.font; fontSize = other.fontSize; fontStyle = other.fontStyle;
			richText = other.richText; wordWrap = other.wordWrap; alignment = other.alignment;
			normal = new GUIStyleState { textColor = other.normal.textColor };
		}

		// A style given by name is looked up in the current skin.
		public static implicit operator GUIStyle(string str)
		{
			// Only customStyles is searched, so a built-in name such as "button" is not found
			// here, unlike Unity's skin lookup.
			GUIStyle s = GUI.skin.customStyles.FirstOrDefault(x => x.name == str);
			if (s == null) { Debug.LogError("Unable to find style '" + str + "' in skin"); return new GUIStyle(); }
			return s;
		}

		public Vector2 CalcSize(GUIContent content)
		{
			// An estimate from character and line counts, not measured from the font's glyphs as
			// in Unity.
			int size = fontSize > 0 ? fontSize : font != null && font.fontSize > 0 ? font.fontSize : 13;
			string[] lines = (content.text ?? "").Split('\n');
			return new Vector2(lines.Max(l => l.Length) * size * 0.6f, lines.Length * size * 1.2f);
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle { name = "button" };
		public GUIStyle[] customStyles = new GUIStyle[0];
	}

	/// <summary>One thing that OnGUI drew: its kind, text and rectangle on the screen (y down).</summary>
	public class Drawn
	{
		public string Kind;
		public string Text;
		public Rect Rect;
		public override string ToString() { return Kind + " " + Rect + " \"" + Text + "\""; }
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static readonly List<Drawn> Drawn = new List<Drawn>();
		static readonly GUISkin defaultSkin = new GUISkin();
		static Vector2 offset;
		static bool clickPass;

		public static Color color = Color.white;
		public static GUISkin skin = defaultSkin;
		public static int depth;
		public static Matrix4x4 matrix = Matrix4x4.identity;

		// One pass for each typed character (a KeyDown event), then one that paints and takes the
		// frame's click. What the last pass drew is kept.
		internal static void RunPasses(Func<IEnumerable<MonoBehaviour>> live)
		{
			List<Event> events = Input.typed.Select(c => new Event { type = EventType.KeyDown, character = c }).ToList();
			clickPass = Input.GetMouseButtonDown(0);
			events.Add(new Event { type = clickPass ? EventType.MouseUp : EventType.Repaint });
			foreach (Event e in events)
			{
				Event.current = e;
				Drawn.Clear();
				foreach (MonoBehaviour m in live())
				{
					if (Engine.Method(m.GetType(), "OnGUI") == null) continue;
					matrix = Matrix4x4.identity; color = Color.white; skin = defaultSkin; depth = 0; offset = new Vector2(0, 0);
					Engine.Call(m, "OnGUI");
				}
			}
			Event.current = new Event { type = EventType.Repaint };
		}

		static Rect Place(Rect r) { return matrix.Apply(new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height)); }

		static void Add(string kind, Rect position, string text) { Drawn.Add(new Drawn { Kind = kind, Rect = Place(position), Text = text }); }

		public static void Label(Rect position, string text, GUIStyle style) { Add("label", position, text); }
		public static void Label(Rect position, string text) { Add("label", position, text); }
		public static void DrawTexture(Rect position, Texture image) { Add("texture", position, image == null ? "" : image.name); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Add("button", position, text);
			if (!clickPass || Event.current.type != EventType.MouseUp) return false;
			Vector3 m = Input.mousePosition;
			return Place(position).Contains(new Vector2(m.x, Screen.height - m.y));
		}

		public static bool Button(Rect position, string text) { return Button(position, text, skin.button); }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Add("window", clientRect, text);
			Vector2 before = offset;
			offset = new Vector2(before.x + clientRect.x, before.y + clientRect.y);
			try { func(id); }
			finally { offset = before; }
			return clientRect;
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			if (Event.current.type == EventType.KeyDown && Event.current.character >= ' ' && text.Length < maxLength)
				text += Event.current.character;
			Add("textfield", position, text);
			return text;
		}

		/// <summary>
		/// Both do nothing here; in Unity they name the next control and move keyboard focus to it.
		/// </summary>
		public static void SetNextControlName(string name) { }
		public static void FocusControl(string name) { }
	}
}

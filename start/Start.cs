using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's start: builds each scene's objects and links in code (the engine's scene files are not
/// written), registers the scenes in build order and hands over to the player.
/// </summary>
public static class GameStart {

	static readonly List<GameObject> Prefabs = new List<GameObject>();

	public static void Main () {
		RegisterScenes();
		Player.Run(Console.In, Console.Out);
	}

	// Build order: the menu is index 0, where the program starts.
	public static void RegisterScenes () {
		Engine.AddScene("MagicShowMainMenu", MenuScenes.BuildMainMenu);
		Engine.AddScene("ScenePELLATOR", TableScene.Build);
		Engine.AddScene("HighScoresPELLATOR", MenuScenes.BuildHighScores);
		Engine.AddScene("MagicShowHelpScreen", MenuScenes.BuildHelpScreen);
	}

	/// <summary>
	/// An object at a position with the given components; a Renderer gets a quad mesh beside it.
	/// </summary>
	public static GameObject Make (string name, Vector3 position, params Type[] components) {
		GameObject made = new GameObject(name);
		made.transform.position = position;
		foreach (Type type in components) {
			made.AddComponent(type);
			if (type == typeof(Renderer)) {
				made.AddComponent<MeshFilter>().sharedMesh = new Mesh("Quad");
			}
		}
		return made;
	}

	public static GameObject Prefab (string name, params Type[] components) {
		GameObject made = Engine.Prefab(Make(name, Vector3.zero, components));
		Prefabs.Add(made);
		return made;
	}

	public static Camera MainCamera (Vector3 position) {
		GameObject cam = Make("Main Camera", position, typeof(Camera));
		cam.tag = "MainCamera";
		return cam.GetComponent<Camera>();
	}

	/// <summary>
	/// Sets every inspector link that is still empty: an object, transform or component field to
	/// the object that its name names (else the component on its own object, else the one object
	/// that holds that component), and a clip, texture, mesh, font or animation clip field to a
	/// blank placeholder named after the field.
	/// </summary>
	public static void Link (Dictionary<string, string> aliases) {
		List<GameObject> all = Engine.SceneObjects.Concat(Prefabs).ToList();
		foreach (GameObject owner in all) {
			foreach (MonoBehaviour script in owner.GetComponents<MonoBehaviour>()) {
				foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
					if (field.GetValue(script) != null) {
						continue;
					}
					string name;
					if (!aliases.TryGetValue(field.Name, out name)) {
						name = field.Name;
					}
					// A prefab links only to itself and to assets, as it can hold no scene object.
					object value = Find(Prefabs.Contains(owner) ? new List<GameObject> { owner } : all, owner, name, field.FieldType);
					if (value != null) {
						field.SetValue(script, value);
					}
				}
			}
		}
		Prefabs.Clear();
	}

	static object Find (List<GameObject> all, GameObject owner, string name, Type type) {
		if (type == typeof(AudioClip)) return new AudioClip(name);
		if (type == typeof(Texture2D) || type == typeof(Texture)) return new Texture2D(name);
		if (type == typeof(Mesh)) return new Mesh(name);
		if (type == typeof(Font)) return new Font(name);
		if (type == typeof(AnimationClip)) return new AnimationClip(name);
		GameObject named = all.FirstOrDefault(g => g.name == name);
		if (type == typeof(GameObject)) return named;
		if (type == typeof(Transform)) return named == null ? null : named.transform;
		if (!typeof(Component).IsAssignableFrom(type)) return null;
		if (named != null && named.GetComponent(type.Name) != null) return named.GetComponent(type.Name);
		if (owner.GetComponent(type.Name) != null) return owner.GetComponent(type.Name);
		List<GameObject> holders = all.Where(g => g.GetComponent(type.Name) != null).ToList();
		return holders.Count == 1 ? holders[0].GetComponent(type.Name) : null;
	}
}

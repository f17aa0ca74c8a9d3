using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays the scene files' part: Unity scenes are not in the repo, so the builders here make the objects
/// the scripts look up by name, wired as a scene would wire them, with blank placeholders for art,
/// sounds and prefabs.
/// </summary>
public static partial class Scenes
{
	/// <summary>A scene object with the given components (and a BoxCollider's tag, name and parent as asked).</summary>
	public static GameObject Obj(string name, GameObject parent = null, bool active = true, params Type[] components)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		foreach (Type t in components) go.AddComponent(t);
		go.SetActive(active);
		return go;
	}

	/// <summary>A prefab asset: outside the scene until a script instantiates it.</summary>
	public static GameObject Prefab(string name, params Type[] components)
	{
		GameObject go = Engine.Prefab(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>Fills every unset public GameObject, Material and AudioClip field of the object's scripts with a blank placeholder named after the field.</summary>
	public static void Blank(GameObject go)
	{
		foreach (Component c in go.GetComponents<Component>())
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (f.GetValue(c) as UnityEngine.Object != null) continue;
				if (f.FieldType == typeof(GameObject)) f.SetValue(c, Engine.Prefab(f.Name));
				else if (f.FieldType == typeof(Material)) f.SetValue(c, new Material(f.Name));
				else if (f.FieldType == typeof(AudioClip)) f.SetValue(c, AudioClip.Create(f.Name, 44100, 1, 44100, false));
			}
	}

	/// <summary>NGUI's click on a button: OnClick by SendMessage, then a frame.</summary>
	public static void Click(GameObject button)
	{
		button.SendMessage("OnClick");
		Engine.Frame();
	}

	/// <summary>A real tap: the pointer goes down and up at the object's screen point (CameraMove raycasts it).</summary>
	public static void Tap(GameObject target)
	{
		Camera cam = GameObject.Find("Main Camera").GetComponent<Camera>();
		Vector3 p = cam.WorldToScreenPoint(target.transform.position);
		Engine.SetPointer(p, true);
		Engine.Run(0.06f);
		Engine.SetPointer(p, false);
		Engine.Frame();
	}
}

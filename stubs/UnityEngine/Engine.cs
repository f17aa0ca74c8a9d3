// Host-facing side of the Unity stand-in: the frame loop that plays the engine's part (life-cycle
// messages, fixed frames, Invoke, coroutines, destroys and scene loads at the end of a frame), the
// pointer, scene builders and prefab assets. The start (example/) and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Game time of one frame before Time.timeScale.</summary>
		public const float FrameLength = 0.02f;
		/// <summary>Raised once per frame after the scripts' Update (UniRx's EveryUpdate).</summary>
		public static event Action OnFrame;
		/// <summary>The name of the scene loaded last.</summary>
		public static string LoadedScene { get; private set; }
		/// <summary>Every error logged through Debug.LogError or thrown by a script.</summary>
		public static readonly List<string> Errors = new List<string>();

		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float due;
			public bool nextFrame;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Pending> invokes = new List<Pending>();
		static readonly List<Pending> routines = new List<Pending>();
		static readonly List<Object> toDestroy = new List<Object>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static List<Component> deferred;
		static string sceneToLoad;
		internal static Vector3 pointer;
		internal static bool pressed, wasPressed;
		internal static float time;

		public static void Reset()
		{
			foreach (GameObject go in objects) foreach (Component c in go.components) c.destroyed = true;
			foreach (GameObject go in objects) go.destroyed = true;
			objects.Clear(); invokes.Clear(); routines.Clear(); toDestroy.Clear(); scenes.Clear(); Errors.Clear();
			OnFrame = null; deferred = null; sceneToLoad = null; LoadedScene = null;
			pointer = Vector3.zero; pressed = wasPressed = false;
			time = 0; Time.timeScale = 1;
			PlayerPrefs.DeleteAll();
			Application.systemLanguage = SystemLanguage.English;
			AudioListener.volume = 1;
			global::AppLovin.Reset();
			GoogleMobileAds.Api.BannerView.Reset();
			GoogleMobileAds.Api.InterstitialAd.Reset();
			GoogleMobileAds.Api.RewardBasedVideoAd.Reset();
			Novel.NovelSingleton.Reset();
		}

		/// <summary>Builds objects as a scene does: every Awake runs after the whole build, so the wiring is in place.</summary>
		public static void Build(Action build)
		{
			List<Component> outer = deferred;
			deferred = new List<Component>();
			try { build(); }
			finally {
				List<Component> woke = deferred;
				deferred = outer;
				foreach (Component c in woke)
					if (c.gameObject.InScene && c.gameObject.activeInHierarchy) Wake(c);
			}
		}

		/// <summary>A prefab asset: outside the scene (Find doesn't see it, it gets no messages); Instantiate makes live copies.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			go.asset = true;
			return go;
		}

		public static void RegisterScene(string name, Action build) { scenes[name] = build; }
		public static void LoadScene(string name) { sceneToLoad = name; }

		/// <summary>Sets the pointer for the next frames (mouse position in pixels, button 0 held or not).</summary>
		public static void SetPointer(Vector3 position, bool down) { pointer = position; pressed = down; }

		public static void Run(float seconds)
		{
			int n = (int)Math.Round(seconds / FrameLength);
			for (int i = 0; i < n; i++) Frame();
		}

		public static void Frame()
		{
			Input.Advance();
			time += Time.deltaTime;
			foreach (MonoBehaviour m in Live())
				if (!m.started && m.awoken) { m.started = true; Call(m, "Start", null); }
			// FixedUpdate runs exactly once each frame, before Update and with the same deltaTime,
			// whereas Unity runs fixed steps on their own clock, zero or several times per
			// rendered frame.
			foreach (MonoBehaviour m in Live()) if (m.started) Call(m, "FixedUpdate", null);
			foreach (GameObject go in SceneObjects()) {
				Rigidbody rb = go.GetComponent<Rigidbody>();
				// Bodies here move only by velocity times deltaTime, with no gravity or collision
				// handling in this loop, unlike Unity's physics.
				if (rb != null && !rb.isKinematic && go.activeInHierarchy) go.transform.position = go.transform.position + rb.velocity * Time.deltaTime;
			}
			foreach (MonoBehaviour m in Live()) if (m.started) Call(m, "Update", null);
			if (OnFrame != null) OnFrame();
			foreach (Pending p in invokes.ToArray())
				if (p.due <= time + 1e-5f) {
					invokes.Remove(p);
					if (p.owner != null) Call(p.owner, p.method, null);
				}
			foreach (Pending p in routines.ToArray())
				if (p.nextFrame || p.due <= time + 1e-5f) { routines.Remove(p); Step(p); }
			foreach (MonoBehaviour m in Live()) if (m.started) Call(m, "LateUpdate", null);
			EndOfFrame();
		}

		static void EndOfFrame()
		{
			foreach (Object o in toDestroy.ToArray()) DestroyNow(o);
			toDestroy.Clear();
			if (sceneToLoad == null) return;
			string name = sceneToLoad;
			sceneToLoad = null;
			foreach (GameObject go in SceneObjects())
				if (go.transform.parent == null && !go.keep) DestroyNow(go);
			LoadedScene = name;
			Debug.Log("Scene loaded: " + name);
			Action build;
			// A name with no registered builder leaves the old scene cleared, nothing built and no
			// error, whereas Unity logs an error and refuses to load a scene that is not in the
			// build.
			if (scenes.TryGetValue(name, out build)) Build(build);
		}

		internal static List<GameObject> SceneObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in objects) if (go.InScene) list.Add(go);
			return list;
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in SceneObjects())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour && ((MonoBehaviour)c).enabled && !c.destroyed) list.Add((MonoBehaviour)c);
			return list;
		}

		internal static void Wake(Component c)
		{
			if (deferred != null) { deferred.Add(c); return; }
			MonoBehaviour m = c as MonoBehaviour;
			if (m == null) { c.Born(); return; }
			if (!m.awoken) { m.awoken = true; Call(m, "Awake", null); }
			if (m.enabled && !m.destroyed) Call(m, "OnEnable", null);
		}

		internal static void Enable(GameObject go)
		{
			foreach (Component c in go.components.ToArray()) Wake(c);
			foreach (Transform t in go.transform.children.ToArray())
				if (t.gameObject.activeFlag) Enable(t.gameObject);
		}

		internal static void Disable(GameObject go)
		{
			routines.RemoveAll(p => p.owner.gameObject.transform.IsIn(go));
			// OnDisable goes only to this object's own awoken scripts, even disabled ones, while
			// Unity calls it on the enabled scripts of every object in the deactivated hierarchy;
			// children here only lose their coroutines.
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call(c, "OnDisable", null);
		}

		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		internal static MethodInfo FindMethod(Type t, string name, int args)
		{
			string key = t.FullName + "." + name + "/" + args;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type k = t; k != null && found == null; k = k.BaseType)
				foreach (MethodInfo m in k.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == args) { found = m; break; }
			methods[key] = found;
			return found;
		}

		/// <summary>Calls a message as Unity does: missing methods are skipped, a script's exception is logged and the frame goes on.</summary>
		internal static void Call(Component c, string name, object arg)
		{
			MethodInfo m = FindMethod(c.GetType(), name, 1);
			object[] args = new object[] { arg };
			if (m == null || arg == null && FindMethod(c.GetType(), name, 0) != null) { m = FindMethod(c.GetType(), name, 0); args = null; }
			if (m == null) return;
			try {
				object r = m.Invoke(c, args);
				if (r is IEnumerator && c is MonoBehaviour) ((MonoBehaviour)c).StartCoroutine((IEnumerator)r);
			} catch (TargetInvocationException e) {
				Debug.LogError(c.GetType().Name + "." + name + ": " + e.InnerException);
			}
		}

		internal static void Step(Pending p)
		{
			bool more;
			try { more = p.routine.MoveNext(); }
			catch (Exception e) { Debug.LogError(p.owner.GetType().Name + " coroutine: " + e); return; }
			if (!more) return;
			WaitForSeconds w = p.routine.Current as WaitForSeconds;
			p.nextFrame = w == null;
			p.due = w == null ? 0 : time + w.seconds;
			routines.Add(p);
		}

		internal static void Destroy(Object o)
		{
			if (o != null && !toDestroy.Contains(o)) toDestroy.Add(o);
		}

		static void DestroyNow(Object o)
		{
			if (o == null) return;
			GameObject go = o as GameObject;
			if (go == null) {
				Component c = (Component)o;
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call(c, "OnDestroy", null);
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			foreach (Transform t in go.transform.children.ToArray()) DestroyNow(t.gameObject);
			foreach (Component c in go.components)
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken) Call(c, "OnDestroy", null);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			objects.Remove(go);
			invokes.RemoveAll(p => p.owner.gameObject == go);
			routines.RemoveAll(p => p.owner.gameObject == go);
		}

		static bool IsIn(this Transform t, GameObject go)
		{
			for (; t != null; t = t.parent) if (t.gameObject == go) return true;
			return false;
		}

		/// <summary>Instantiate: deep copy of the hierarchy; references into the copied hierarchy point at the copies.</summary>
		internal static GameObject Clone(GameObject original)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.position = original.transform.position;
			copy.transform.rotation = original.transform.rotation;
			foreach (KeyValuePair<Object, Object> kv in map)
				if (kv.Key is Component && !(kv.Key is Transform)) CopyFields(kv.Key, kv.Value, map);
			if (copy.activeInHierarchy) Enable(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject go = new GameObject(src.name);
			go.tag = src.tag;
			go.activeFlag = src.activeFlag;
			map[src] = go;
			map[src.transform] = go.transform;
			if (parent != null) go.transform.parent = parent;
			go.transform.localPosition = src.transform.localPosition;
			go.transform.localRotation = src.transform.localRotation;
			go.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components) {
				if (c is Transform) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.gameObject = go;
				go.components.Add(n);
				map[c] = n;
			}
			foreach (Transform t in src.transform.children) CopyTree(t.gameObject, go.transform, map);
			return go;
		}

		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			bool engineType = from.GetType().Assembly == typeof(Engine).Assembly;
			for (Type t = from.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.Name == "awoken" || f.Name == "started") continue;
					if (!engineType && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}

		static object Remap(object v, Dictionary<Object, Object> map)
		{
			Object o = v as Object;
			if (!ReferenceEquals(o, null)) { Object n; return map.TryGetValue(o, out n) ? n : o; }
			Array a = v as Array;
			if (a != null) {
				Array c = (Array)a.Clone();
				for (int i = 0; i < c.Length; i++) c.SetValue(Remap(c.GetValue(i), map), i);
				return c;
			}
			IList l = v as IList;
			if (l != null && v.GetType().IsGenericType) {
				IList c = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l) c.Add(Remap(e, map));
				return c;
			}
			// Any other object, such as an instance of a plain serializable class or a dictionary,
			// stays shared between original and copy, whereas Unity's Instantiate gives the copy
			// its own serialized data.
			return v;
		}
	}
}

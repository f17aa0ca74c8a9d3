// Stand-in for Unity's static services: Time, Input, PlayerPrefs (kept for the process),
// Application, Debug and SceneManager. The host (Engine) sets the pointer, the language and
// registers the scenes.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		/// <summary>
		/// A fixed step of 0.02 seconds times timeScale, not the measured length of the frame as in
		/// Unity.
		/// </summary>
		public static float deltaTime { get { return Engine.FrameLength * timeScale; } }
		public static float time { get { return Engine.time; } }
	}

	public enum KeyCode { None = 0, Mouse0 = 323, Mouse1 = 324 }

	public static class Input
	{
		public static bool multiTouchEnabled = true;
		static bool now, before;
		internal static void Advance() { before = now; now = Engine.pressed; }
		public static Vector3 mousePosition { get { return Engine.pointer; } }
		/// <summary>
		/// Only the left mouse button is tracked, so every other key reads as never held, unlike
		/// Unity.
		/// </summary>
		public static bool GetKey(KeyCode key) { return key == KeyCode.Mouse0 && now; }
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Mouse0 && now && !before; }
		public static bool GetKeyUp(KeyCode key) { return key == KeyCode.Mouse0 && !now && before; }
		public static bool GetMouseButtonDown(int button) { return GetKeyDown(button == 0 ? KeyCode.Mouse0 : KeyCode.None); }
		public static bool GetMouseButtonUp(int button) { return GetKeyUp(button == 0 ? KeyCode.Mouse0 : KeyCode.None); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static string GetString(string key, string defaultValue) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
		public static void DeleteAll() { prefs.Clear(); }
		/// <summary>Host-facing: every saved key with its value, sorted.</summary>
		public static SortedDictionary<string, object> All { get { return new SortedDictionary<string, object>(prefs); } }
	}

	public enum SystemLanguage { Chinese, English, French, German, Japanese, Korean, ChineseSimplified, ChineseTraditional, Unknown }

	public static class Application
	{
		/// <summary>English unless the host sets another.</summary>
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static void LoadLevel(string name) { Engine.LoadScene(name); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message)
		{
			Engine.Errors.Add(message == null ? "null" : message.ToString());
			Console.WriteLine("ERROR: " + message);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public class AsyncOperation
	{
	}

	public static class SceneManager
	{
		public static AsyncOperation LoadSceneAsync(string sceneName)
		{
			Engine.LoadScene(sceneName);
			return new AsyncOperation();
		}
	}
}

namespace UnityEngine.UI
{
	// Only imported by the scripts (ComManager); nothing in it is used.
	internal static class Namespace { }
}

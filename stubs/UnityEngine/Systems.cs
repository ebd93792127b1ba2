// A plain stand-in of the Unity engine, not the engine: time, stored prefs, scene loading, resources
// and input. Input is state that the host sets; a scene loaded or an address opened is a line on
// standard output.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return EngineDriver.deltaTime; } }

		public static float time { get { return (float)EngineDriver.time; } }

		public static float timeScale { get; set; } = 1;
	}

	// Kept in memory; when the host names a file, read from it at start and written on each change
	// as one KEY=VALUE a line. Floats are written with a decimal point, so each key keeps its type.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> values = new Dictionary<string, string> ();
		internal static string file;

		internal static void Load (string path)
		{
			file = path;
			values.Clear ();
			if (File.Exists (path))
				foreach (string line in File.ReadAllLines (path)) {
					int eq = line.IndexOf ('=');
					if (eq > 0)
						values [line.Substring (0, eq)] = line.Substring (eq + 1);
				}
		}

		static void Save ()
		{
			if (file == null)
				return;
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> kv in values)
				lines.Add (kv.Key + "=" + kv.Value);
			File.WriteAllLines (file, lines);
		}

		static string Get (string key)
		{
			string v;
			return values.TryGetValue (key, out v) ? v : "";
		}

		public static int GetInt (string key)
		{
			int i;
			return int.TryParse (Get (key), NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : 0;
		}

		public static float GetFloat (string key)
		{
			float f;
			string v = Get (key);
			return v.Contains (".") && float.TryParse (v, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : 0;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value.ToString (CultureInfo.InvariantCulture);
			Save ();
		}

		public static void SetFloat (string key, float value)
		{
			string v = value.ToString ("R", CultureInfo.InvariantCulture);
			values [key] = v.Contains (".") ? v : (v.Contains ("E") ? value.ToString ("0.0##############", CultureInfo.InvariantCulture) : v + ".0");
			Save ();
		}

		public static void DeleteAll ()
		{
			values.Clear ();
			Save ();
		}
	}

	public static class Application
	{
		public static void LoadLevel (string name)
		{
			EngineDriver.pendingScene = name;
		}

		public static void OpenURL (string url)
		{
			EngineDriver.Write ("open: " + url);
		}
	}

	public static class Resources
	{
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object> ();

		public static Object Load (string path)
		{
			Object found;
			return assets.TryGetValue (path, out found) ? found : null;
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public TouchPhase phase { get; set; }

		public Vector2 position { get; set; }

		public Vector2 deltaPosition { get; set; }
	}

	public static class Input
	{
		internal static List<Touch> touches = new List<Touch> ();
		internal static HashSet<string> keys = new HashSet<string> ();
		internal static Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch (int index)
		{
			return touches [index];
		}

		public static bool GetKey (string name)
		{
			return keys.Contains (name);
		}

		public static float GetAxis (string axisName)
		{
			float v;
			return axes.TryGetValue (axisName, out v) ? v : 0;
		}
	}

	// A GUI event exists only while OnGUI handles it, and nothing here runs OnGUI: as in Update in
	// Unity, there is no current event.
	public class Event
	{
		public static Event current { get { return null; } }
	}
}

// A plain stand-in of the Unity engine, not the engine. This is its own driver, which the host example
// and the tests use and the game's scripts never see: it runs frames in Unity's order, loads the
// scenes that the host registers, delivers contacts, takes input and resets everything between tests.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineDriver
	{
		public const float FrameTime = 1f / 30;

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static int frame;
		internal static double time;
		internal static float deltaTime;
		internal static bool building;
		internal static string pendingScene;
		static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		static List<Object> destroyQueue = new List<Object> ();
		static Dictionary<Object, double> timedDestroys = new Dictionary<Object, double> ();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		// Every line the stand-in wrote (sounds, scene loads, addresses opened), and every exception a
		// script threw (Unity logs those and goes on).
		public static readonly List<string> Output = new List<string> ();
		public static readonly List<string> Errors = new List<string> ();

		public static string SceneName { get; private set; }

		public static void Reset (int seed = 0)
		{
			foreach (GameObject go in objects.ToArray ())
				DestroyNow (go);
			objects.Clear ();
			scenes.Clear ();
			Resources.assets.Clear ();
			destroyQueue.Clear ();
			timedDestroys.Clear ();
			PlayerPrefs.values.Clear ();
			PlayerPrefs.file = null;
			Input.touches.Clear ();
			Input.keys.Clear ();
			Input.axes.Clear ();
			SetScreen (1920, 1080);
			RenderSettings.fog = false;
			RenderSettings.fogStartDistance = RenderSettings.fogEndDistance = 0;
			RenderSettings.fogColor = new Color ();
			RenderSettings.skybox = null;
			Random.source = new System.Random (seed);
			Time.timeScale = 1;
			frame = 0;
			time = 0;
			deltaTime = 0;
			building = false;
			pendingScene = null;
			SceneName = null;
			Output.Clear ();
			Errors.Clear ();
		}

		public static void RegisterScene (string name, Action build)
		{
			scenes [name] = build;
		}

		public static void RegisterResource (string name, Object asset)
		{
			Resources.assets [name] = asset;
		}

		public static void UsePrefsFile (string path)
		{
			PlayerPrefs.Load (path);
		}

		// A prefab: an asset outside the scene (no messages, not found, kept across loads) until
		// instantiated. Children parented to it are assets too.
		public static GameObject Prefab (string name)
		{
			GameObject go = new GameObject (name);
			MakeAsset (go);
			return go;
		}

		internal static void MakeAsset (GameObject go)
		{
			foreach (Transform t in go.GetComponentsInChildren<Transform> (true)) {
				t.gameObject.asset = true;
				objects.Remove (t.gameObject);
			}
		}

		// Builds objects as a scene file would hold them: their Awake and OnEnable come after all
		// fields are set.
		public static void Build (Action build)
		{
			building = true;
			try {
				build ();
			} finally {
				building = false;
			}
			foreach (GameObject go in objects.ToArray ())
				if (go.transform.parent == null)
					Wake (go);
		}

		public static void Load (string name)
		{
			pendingScene = name;
			EndOfFrame ();
		}

		public static void Run (float seconds)
		{
			int frames = (int)Math.Round (seconds / FrameTime);
			for (int i = 0; i < frames; i++)
				Step (FrameTime);
		}

		public static void Step (float seconds)
		{
			frame++;
			deltaTime = seconds * Time.timeScale;
			time += deltaTime;
			bool starting = true;
			while (starting) {
				starting = false;
				foreach (MonoBehaviour b in Behaviours ())
					starting |= StartOnce (b);
			}
			if (Time.timeScale > 0) {
				Each ("FixedUpdate");
				Move ();
			}
			Each ("Update");
			foreach (MonoBehaviour b in Behaviours ())
				foreach (Routine r in b.routines.ToArray ())
					if (Live (b) && b.routines.Contains (r) && r.Due)
						r.Advance ();
			foreach (KeyValuePair<Object, double> kv in new List<KeyValuePair<Object, double>> (timedDestroys))
				if (time + 1e-5 >= kv.Value) {
					timedDestroys.Remove (kv.Key);
					destroyQueue.Add (kv.Key);
				}
			EndOfFrame ();
		}

		// Start, once, for an enabled behaviour on an active object that has not had it yet.
		static bool StartOnce (MonoBehaviour b)
		{
			if (b.started || !b.enabled || !Live (b))
				return false;
			b.started = true;
			Send (b, "Start");
			return true;
		}

		static void Each (string message)
		{
			foreach (MonoBehaviour b in Behaviours ())
				if (b.started && b.enabled && Live (b))
					Send (b, message);
		}

		// Bodies move by their velocity (with gravity when they use it); agents walk straight on, level,
		// as an agent keeps to the navmesh it stands on.
		static void Move ()
		{
			foreach (GameObject go in objects.ToArray ()) {
				if (go.destroyed || !go.activeInHierarchy)
					continue;
				Rigidbody body = go.GetComponent<Rigidbody> ();
				if (body != null) {
					if (body.useGravity)
						body.velocity = body.velocity + new Vector3 (0, -9.81f, 0) * deltaTime;
					go.transform.position = go.transform.position + body.velocity * deltaTime;
				}
				NavMeshAgent agent = go.GetComponent<NavMeshAgent> ();
				if (agent != null && agent.enabled && agent.destination.HasValue) {
					Vector3 to = agent.destination.Value;
					to.y = go.transform.position.y;
					go.transform.position = Vector3.MoveTowards (go.transform.position, to, agent.speed * deltaTime);
				}
			}
		}

		static bool Live (Component c)
		{
			return !c.destroyed && !c.gameObject.destroyed && c.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (GameObject go in objects.ToArray ())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour)
							list.Add ((MonoBehaviour)c);
			return list;
		}

		static void EndOfFrame ()
		{
			FlushDestroys ();
			if (pendingScene == null)
				return;
			string name = pendingScene;
			pendingScene = null;
			foreach (GameObject go in objects.ToArray ())
				if (go.transform.parent == null && !go.persistent)
					DestroyNow (go);
			SceneName = name;
			Write ("scene: " + name);
			Build (scenes [name]);
			FlushDestroys ();
		}

		static void FlushDestroys ()
		{
			Object[] due = destroyQueue.ToArray ();
			destroyQueue.Clear ();
			foreach (Object o in due)
				DestroyNow (o);
		}

		internal static void ScheduleDestroy (Object obj, float delay)
		{
			if (obj == null)
				return;
			double at;
			if (delay <= 0)
				destroyQueue.Add (obj);
			else if (!timedDestroys.TryGetValue (obj, out at) || time + delay < at)
				timedDestroys [obj] = time + delay;
		}

		static void DestroyNow (Object obj)
		{
			if (obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			if (go == null) {
				Component c = (Component)obj;
				c.destroyed = true;
				c.gameObject.components.Remove (c);
				if (c is MonoBehaviour)
					((MonoBehaviour)c).routines.Clear ();
				return;
			}
			if (go.transform.parent != null)
				go.transform.parent.children.Remove (go.transform);
			foreach (Transform t in go.GetComponentsInChildren<Transform> (true)) {
				t.gameObject.destroyed = true;
				objects.Remove (t.gameObject);
				foreach (Component c in t.gameObject.components) {
					c.destroyed = true;
					if (c is MonoBehaviour)
						((MonoBehaviour)c).routines.Clear ();
				}
			}
		}

		// Awake and OnEnable for the components of a new or newly active object in the scene.
		internal static void Wake (GameObject go)
		{
			if (go.asset || building || go.destroyed || !go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray ()) {
				if (c.awoken)
					continue;
				c.awoken = true;
				if (c is MonoBehaviour) {
					Send ((MonoBehaviour)c, "Awake");
					if (((MonoBehaviour)c).enabled)
						Send ((MonoBehaviour)c, "OnEnable");
				}
			}
			foreach (Transform child in go.transform.children.ToArray ())
				Wake (child.gameObject);
		}

		// Instantiate's copy: the whole hierarchy with its components, and references that point
		// inside the copied hierarchy re-pointed at the copies.
		internal static GameObject Copy (GameObject source)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			List<Component> made = new List<Component> ();
			GameObject root = CopyTree (source, null, map, made);
			root.name = source.name + "(Clone)";
			foreach (Component c in made)
				for (Type t = c.GetType (); t.Assembly != typeof (Object).Assembly; t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object value = f.GetValue (c);
						Object mapped;
						if (value is Object && map.TryGetValue ((Object)value, out mapped))
							f.SetValue (c, mapped);
						else if (value is Array) {
							Array copy = (Array)((Array)value).Clone ();
							for (int i = 0; i < copy.Length; i++)
								if (copy.GetValue (i) is Object && map.TryGetValue ((Object)copy.GetValue (i), out mapped))
									copy.SetValue (mapped, i);
							f.SetValue (c, copy);
						}
					}
			return root;
		}

		static GameObject CopyTree (GameObject source, Transform parent, Dictionary<Object, Object> map, List<Component> made)
		{
			GameObject copy = new GameObject (source.name, false);
			copy.tag = source.tag;
			copy.active = source.active;
			map [source] = copy;
			foreach (Component c in source.components) {
				Component k = c.Clone ();
				copy.Attach (k);
				map [c] = k;
				made.Add (k);
			}
			if (parent != null)
				copy.transform.SetCopyParent (parent);
			foreach (Transform child in source.transform.children.ToArray ())
				CopyTree (child.gameObject, copy.transform, map, made);
			return copy;
		}

		// Contacts come from the host: each side gets its message, after the Start of any behaviour
		// of its that has not started yet, as in Unity.
		public static void Collide (GameObject a, GameObject b)
		{
			SendAll (a, "OnCollisionEnter", new Collision (b));
			SendAll (b, "OnCollisionEnter", new Collision (a));
		}

		public static void Trigger (GameObject a, GameObject b)
		{
			SendAll (a, "OnTriggerEnter", b.GetComponent<Collider> ());
			SendAll (b, "OnTriggerEnter", a.GetComponent<Collider> ());
		}

		static void SendAll (GameObject go, string message, object argument)
		{
			if (go.destroyed || !go.activeInHierarchy)
				return;
			foreach (Component c in go.components.ToArray ())
				if (c is MonoBehaviour) {
					StartOnce ((MonoBehaviour)c);
					Send ((MonoBehaviour)c, message, argument);
				}
		}

		public static void SetTouches (params Touch[] touches)
		{
			Input.touches = new List<Touch> (touches);
		}

		public static void SetKey (string key, bool held)
		{
			if (held)
				Input.keys.Add (key);
			else
				Input.keys.Remove (key);
		}

		public static void SetAxis (string axis, float value)
		{
			Input.axes [axis] = value;
		}

		public static void SetScreen (int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		// The active objects in the scene, in the order they were made.
		public static List<GameObject> SceneObjects ()
		{
			return objects.FindAll (go => !go.destroyed && go.activeInHierarchy);
		}

		public static Vector3 EulerAngles (Quaternion rotation)
		{
			return rotation.eulerAngles;
		}

		public static void Write (string line)
		{
			Output.Add (line);
			Console.WriteLine (line);
		}

		// Calls a message or coroutine method found by name at any access level.
		internal static object Send (MonoBehaviour target, string name, params object[] args)
		{
			Type type = target.GetType ();
			string key = type.FullName + "." + name + "/" + args.Length;
			MethodInfo m;
			if (!methods.TryGetValue (key, out m)) {
				for (Type t = type; m == null && t != typeof (MonoBehaviour); t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == name && candidate.GetParameters ().Length == args.Length)
							m = candidate;
				methods [key] = m;
			}
			if (m == null)
				return null;
			try {
				return m.Invoke (target, args);
			} catch (TargetInvocationException e) {
				Report (e.InnerException, type.Name + "." + name);
				return null;
			}
		}

		internal static void Report (Exception e, string where)
		{
			string line = "error: " + where + ": " + e.GetType ().Name + ": " + e.Message;
			Errors.Add (line + "\n" + e.StackTrace);
			Console.Error.WriteLine (line);
		}
	}
}

// A plain stand-in of the Unity engine, not the engine: objects, components and behaviours with
// Unity's names, kept honestly in memory so that the game's scripts run here. EngineDriver runs it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull (Object o)
		{
			return ReferenceEquals (o, null) || o.destroyed;
		}

		public static implicit operator bool (Object o)
		{
			return !IsNull (o);
		}

		public static bool operator == (Object a, Object b)
		{
			if (IsNull (a) || IsNull (b))
				return IsNull (a) && IsNull (b);
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return ReferenceEquals (this, other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here, and any other original throws, unlike Unity,
			// which copies a component together with its object.
			GameObject source = original as GameObject;
			if (source == null)
				throw new ArgumentException ("The Object you want to instantiate is null.");
			GameObject copy = EngineDriver.Copy (source);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			EngineDriver.Wake (copy);
			return copy;
		}

		public static void Destroy (Object obj, float t = 0f)
		{
			EngineDriver.ScheduleDestroy (obj, t);
		}

		public static void DestroyObject (Object obj, float t = 0f)
		{
			EngineDriver.ScheduleDestroy (obj, t);
		}

		public static void DontDestroyOnLoad (Object obj)
		{
			GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
			go.transform.root.gameObject.persistent = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool active = true, asset, persistent;
		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws for a tag that is not
		/// defined.
		/// </summary>
		public string tag = "Untagged";

		public Transform transform { get; internal set; }

		public GameObject (string name) : this (name, true)
		{
		}

		internal GameObject (string name, bool withTransform)
		{
			this.name = name;
			if (withTransform)
				Attach (new Transform ());
			EngineDriver.objects.Add (this);
		}

		internal void Attach (Component c)
		{
			c.gameObject = this;
			if (c is Transform)
				transform = (Transform)c;
			components.Add (c);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (active == value)
				return;
			active = value;
			// Turning an object off sends no OnDisable, and turning it back on sends OnEnable only
			// to components that were never woken. Unity calls OnDisable and OnEnable on every
			// such change, though it stops coroutines the same way.
			if (value)
				EngineDriver.Wake (this);
			else
				foreach (MonoBehaviour b in GetComponentsInChildren<MonoBehaviour> (true))
					b.routines.Clear ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			if (c is Transform) {
				Transform old = transform;
				Transform t = c as Transform;
				components.Remove (old);
				t.CopyPlace (old);
			}
			Attach (c);
			if (!EngineDriver.building)
				EngineDriver.Wake (this);
			return c;
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T)
					return (T)(object)c;
			return default (T);
		}

		public T GetComponentInChildren<T> ()
		{
			if (!activeInHierarchy)
				return default (T);
			T found = GetComponent<T> ();
			if (found != null)
				return found;
			foreach (Transform child in transform.children) {
				found = child.gameObject.GetComponentInChildren<T> ();
				if (found != null)
					return found;
			}
			return default (T);
		}

		internal T[] GetComponentsInChildren<T> (bool includeInactive)
		{
			List<T> list = new List<T> ();
			Collect (list, includeInactive);
			return list.ToArray ();
		}

		void Collect<T> (List<T> list, bool includeInactive)
		{
			if (!includeInactive && !active)
				return;
			foreach (Component c in components)
				if (c is T)
					list.Add ((T)(object)c);
			foreach (Transform child in transform.children)
				child.gameObject.Collect (list, includeInactive);
		}

		public static GameObject Find (string name)
		{
			string[] path = name.Split ('/');
			foreach (GameObject go in EngineDriver.objects.ToArray ()) {
				if (go.name != path [0] || go.destroyed || !go.activeInHierarchy)
					continue;
				Transform t = go.transform;
				for (int i = 1; i < path.Length && t != null; i++)
					t = t.Child (path [i]);
				if (t != null && t.gameObject.activeInHierarchy)
					return t.gameObject;
			}
			return null;
		}

		public static GameObject FindWithTag (string tag)
		{
			// A tag that is not defined gives null in this stub, unlike Unity, which throws.
			GameObject[] all = FindGameObjectsWithTag (tag);
			return all.Length > 0 ? all [0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			List<GameObject> list = new List<GameObject> ();
			foreach (GameObject go in EngineDriver.objects)
				if (go.tag == tag && !go.destroyed && go.activeInHierarchy)
					list.Add (go);
			return list.ToArray ();
		}
	}

	public class Component : Object
	{
		internal bool awoken;

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> ()
		{
			return gameObject.GetComponentInChildren<T> ();
		}

		public T[] GetComponentsInChildren<T> ()
		{
			return gameObject.GetComponentsInChildren<T> (false);
		}

		public T GetComponentInParent<T> ()
		{
			for (Transform t = transform; t != null; t = t.parent) {
				T found = t.gameObject.GetComponent<T> ();
				if (found != null)
					return found;
			}
			return default (T);
		}

		// A copy made by Instantiate; components that hold state of their own renew it here.
		internal virtual Component Clone ()
		{
			Component c = (Component)MemberwiseClone ();
			c.awoken = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting this sends neither OnEnable nor OnDisable, unlike Unity.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal List<Routine> routines = new List<Routine> ();
		internal bool started;

		public void StartCoroutine (string methodName)
		{
			IEnumerator body = EngineDriver.Send (this, methodName) as IEnumerator;
			if (body == null)
				return;
			Routine r = new Routine { name = methodName, body = body, owner = this };
			routines.Add (r);
			r.Advance ();
		}

		public void StopCoroutine (string methodName)
		{
			routines.RemoveAll (r => r.name == methodName);
		}

		public void StopAllCoroutines ()
		{
			routines.Clear ();
		}

		internal override Component Clone ()
		{
			MonoBehaviour b = (MonoBehaviour)base.Clone ();
			b.routines = new List<Routine> ();
			b.started = false;
			return b;
		}
	}

	// One running coroutine: resumes when its wait is over, at the earliest on the next frame.
	internal class Routine
	{
		internal string name;
		internal IEnumerator body;
		internal MonoBehaviour owner;
		internal double wakeAt;
		internal int frame;

		internal void Advance ()
		{
			bool more;
			try {
				more = body.MoveNext ();
			} catch (Exception e) {
				EngineDriver.Report (e, owner.GetType ().Name + "." + name);
				more = false;
			}
			if (!more) {
				owner.routines.Remove (this);
				return;
			}
			// Any yielded value other than WaitForSeconds waits a single frame, unlike Unity,
			// which for example runs a yielded IEnumerator as a nested coroutine.
			WaitForSeconds wait = body.Current as WaitForSeconds;
			frame = EngineDriver.frame;
			wakeAt = EngineDriver.time + (wait == null ? 0 : wait.seconds);
		}

		internal bool Due {
			get { return EngineDriver.frame > frame && EngineDriver.time + 1e-5 >= wakeAt; }
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
					if (value.gameObject.asset)
						EngineDriver.MakeAsset (gameObject);
				}
				position = p;
				rotation = r;
			}
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		internal Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		internal Transform Child (string name)
		{
			return children.Find (c => c.name == name);
		}

		internal void CopyPlace (Transform other)
		{
			localPosition = other.localPosition;
			localRotation = other.localRotation;
			localScale = other.localScale;
			parentTransform = other.parentTransform;
			children = other.children;
			if (parentTransform != null)
				parentTransform.children [parentTransform.children.IndexOf (other)] = this;
			foreach (Transform c in children)
				c.parentTransform = this;
		}

		public Vector3 position {
			// The parent's scale is left out of positions in this stub, unlike Unity.
			get { return parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition; }
			set { localPosition = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * (value - parentTransform.position); }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse (parentTransform.rotation) * value; }
		}

		internal Vector3 lossyScale {
			get {
				Vector3 s = parentTransform == null ? new Vector3 (1, 1, 1) : parentTransform.lossyScale;
				return new Vector3 (s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
			}
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		public void Rotate (Vector3 eulers)
		{
			Rotate (eulers.x, eulers.y, eulers.z);
		}

		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			if (d.x != 0 || d.y != 0 || d.z != 0)
				rotation = Quaternion.LookRotation (d);
		}

		internal override Component Clone ()
		{
			Transform t = (Transform)base.Clone ();
			t.children = new List<Transform> ();
			t.parentTransform = null;
			return t;
		}

		internal void SetCopyParent (Transform p)
		{
			parentTransform = p;
			p.children.Add (this);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;

		/// <summary>
		/// The rect always starts at the origin, with its size taken from sizeDelta. In Unity it is
		/// offset by the pivot and sized by the anchors as well.
		/// </summary>
		public Rect rect { get { return new Rect (0, 0, sizeDelta.x, sizeDelta.y); } }
	}
}

// A plain stand-in of the Unity engine, not the engine: colliders, bodies, animation, sound, camera,
// lights and navigation with no rendering, no sound output, no contact simulation and no navigation
// mesh. What a device would do is written to standard output or held as state that the host sets.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger;

		public virtual Bounds bounds { get { return new Bounds (transform.position, transform.lossyScale); } }

		public Vector3 ClosestPointOnBounds (Vector3 position)
		{
			return bounds.ClosestPoint (position);
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3 (1, 1, 1);

		public override Bounds bounds {
			get {
				Vector3 s = transform.lossyScale;
				return new Bounds (transform.position + transform.rotation * new Vector3 (center.x * s.x, center.y * s.y, center.z * s.z),
					new Vector3 (size.x * s.x, size.y * s.y, size.z * s.z));
			}
		}
	}

	public class Collision
	{
		internal Collision (GameObject other)
		{
			gameObject = other;
		}

		public GameObject gameObject { get; private set; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		internal float mass = 1;

		// A force applied over one physics step of 0.02 s, as ForceMode.Force does.
		public void AddForce (Vector3 force)
		{
			velocity = velocity + force * (0.02f / mass);
		}

		public void AddExplosionForce (float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 p = transform.position;
			float distance = Vector3.Distance (p, explosionPosition);
			if (distance > explosionRadius)
				return;
			Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
			AddForce ((p - from).normalized * (explosionForce * (1 - distance / explosionRadius)));
		}
	}

	public static class Physics
	{
		public static Collider[] OverlapSphere (Vector3 position, float radius)
		{
			List<Collider> hits = new List<Collider> ();
			foreach (GameObject go in EngineDriver.objects)
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components) {
						Collider col = c as Collider;
						if (col != null && col.enabled && Vector3.Distance (col.ClosestPointOnBounds (position), position) <= radius)
							hits.Add (col);
					}
			return hits.ToArray ();
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	// Plays nothing: records which clips are playing.
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		HashSet<string> playing = new HashSet<string> ();

		public AnimationState this [string name] {
			get {
				if (!states.ContainsKey (name))
					states [name] = new AnimationState ();
				return states [name];
			}
		}

		public bool Play (string animation)
		{
			playing.Clear ();
			playing.Add (animation);
			return true;
		}

		public void Stop ()
		{
			playing.Clear ();
		}

		public void Stop (string name)
		{
			playing.Remove (name);
		}

		public bool IsPlaying (string name)
		{
			return playing.Contains (name);
		}

		internal override Component Clone ()
		{
			Animation a = (Animation)base.Clone ();
			a.states = new Dictionary<string, AnimationState> ();
			a.playing = new HashSet<string> ();
			return a;
		}
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
	}

	public class Texture : Object
	{
	}

	// No speaker: a sound played is one line on standard output.
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
			EngineDriver.Write ("sound: " + name);
		}

		public void Stop ()
		{
			isPlaying = false;
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			EngineDriver.Write ("sound: " + clip.name);
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main {
			get {
				foreach (GameObject go in EngineDriver.objects)
					if (go.tag == "MainCamera" && !go.destroyed && go.activeInHierarchy) {
						Camera c = go.GetComponent<Camera> ();
						if (c != null && c.enabled)
							return c;
					}
				return null;
			}
		}
	}

	public class Renderer : Component
	{
		public Material material;

		public Bounds bounds { get { return new Bounds (transform.position, transform.lossyScale); } }
	}

	public class Light : Behaviour
	{
	}

	public class Canvas : Behaviour
	{
	}

	public static class RenderSettings
	{
		public static bool fog;
		public static float fogStartDistance, fogEndDistance;
		public static Color fogColor;
		public static Material skybox;
	}

	public static class Screen
	{
		public static int width { get; internal set; }

		public static int height { get; internal set; }
	}

	// No navigation mesh: the agent walks straight toward its destination at its speed, keeping its
	// own height.
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		internal Vector3? destination;

		public bool SetDestination (Vector3 target)
		{
			destination = target;
			return true;
		}
	}

	public struct NavMeshHit
	{
		public Vector3 position;
	}

	public struct RaycastHit
	{
	}

	public static class NavMesh
	{
		// Every point is walkable here, so the nearest one is the point itself.
		public static bool SamplePosition (Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			hit = new NavMeshHit { position = sourcePosition };
			return true;
		}
	}
}

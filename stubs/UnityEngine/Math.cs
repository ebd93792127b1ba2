// A plain stand-in of the Unity engine, not the engine: vectors, rotations (Unity's left-handed axes and
// Z-X-Y Euler order), random numbers, rectangles, bounds and the camera frustum test, with real math.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }

		internal static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		internal float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public Vector3 normalized {
			get {
				float m = magnitude;
				return m > 1e-5f ? this / m : zero;
			}
		}

		internal static float Dot (Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		internal static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float m = d.magnitude;
			if (m <= maxDistanceDelta || m == 0)
				return target;
			return current + d / m * maxDistanceDelta;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator - (Vector3 a)
		{
			return new Vector3 (-a.x, -a.y, -a.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator / (Vector3 a, float d)
		{
			return new Vector3 (a.x / d, a.y / d, a.z / d);
		}

		public override string ToString ()
		{
			return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// Unity's order: z, then x, then y (System.Numerics' yaw-pitch-roll is the same composition).
		public static Quaternion Euler (float x, float y, float z)
		{
			const float toRadians = (float)(Math.PI / 180);
			System.Numerics.Quaternion q = System.Numerics.Quaternion.CreateFromYawPitchRoll (y * toRadians, x * toRadians, z * toRadians);
			return new Quaternion (q.X, q.Y, q.Z, q.W);
		}

		public static Quaternion LookRotation (Vector3 forward)
		{
			Vector3 f = forward.normalized;
			if (f.magnitude == 0)
				return identity;
			Vector3 r = Vector3.Cross (Vector3.up, f).normalized;
			if (r.magnitude == 0)
				r = new Vector3 (1, 0, 0);
			Vector3 u = Vector3.Cross (f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0) {
				float s = (float)Math.Sqrt (trace + 1) * 2;
				return new Quaternion ((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z) {
				float s = (float)Math.Sqrt (1 + r.x - u.y - f.z) * 2;
				return new Quaternion (s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z) {
				float s = (float)Math.Sqrt (1 + u.y - r.x - f.z) * 2;
				return new Quaternion ((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float s2 = (float)Math.Sqrt (1 + f.z - r.x - u.y) * 2;
			return new Quaternion ((f.x + r.z) / s2, (f.y + u.z) / s2, s2 / 4, (r.y - u.x) / s2);
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01 (t);
			System.Numerics.Quaternion q = System.Numerics.Quaternion.Slerp (
				new System.Numerics.Quaternion (a.x, a.y, a.z, a.w), new System.Numerics.Quaternion (b.x, b.y, b.z, b.w), t);
			q = System.Numerics.Quaternion.Normalize (q);
			return new Quaternion (q.X, q.Y, q.Z, q.W);
		}

		internal static Quaternion Inverse (Quaternion q)
		{
			float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
			return new Quaternion (-q.x / n, -q.y / n, -q.z / n, q.w / n);
		}

		// Euler angles in degrees (0 to 360) in Unity's order.
		internal Vector3 eulerAngles {
			get {
				double sx = Math.Max (-1, Math.Min (1, 2 * (w * x - y * z)));
				double ex = Math.Asin (sx);
				double ey = Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
			}
		}

		static float Degrees (double radians)
		{
			// Angles are rounded to a tenth of a degree in this stub, unlike Unity, whose
			// eulerAngles are not rounded.
			double d = Math.Round (radians * 180 / Math.PI, 1) % 360 + 0.0;
			return (float)(d < 0 ? d + 360 : d);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = Vector3.Cross (u, v) * 2;
			return v + t * q.w + Vector3.Cross (u, t);
		}
	}

	public static class Mathf
	{
		public static float Clamp01 (float value)
		{
			return value < 0 ? 0 : value > 1 ? 1 : value;
		}

		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Clamp01 (t);
		}

		public static int RoundToInt (float f)
		{
			return (int)Math.Round (f);
		}
	}

	public static class Random
	{
		internal static System.Random source = new System.Random ();

		// Max exclusive; when min is above max the value lies between the two as well.
		public static int Range (int min, int max)
		{
			if (min == max)
				return min;
			return min < max ? source.Next (min, max) : max + 1 + source.Next (0, min - max);
		}

		public static float Range (float min, float max)
		{
			// The result never reaches max, because NextDouble stays below 1, unlike Unity, whose
			// float Range can return max itself.
			return min + (float)source.NextDouble () * (max - min);
		}

		public static Vector3 insideUnitSphere {
			get {
				while (true) {
					Vector3 v = new Vector3 (Range (-1f, 1f), Range (-1f, 1f), Range (-1f, 1f));
					if (v.magnitude <= 1)
						return v;
				}
			}
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		/// <summary>
		/// x and y are private in this stub, unlike Unity's Rect, where they are public properties.
		/// </summary>
		float x, y;

		public float width { get; set; }

		public float height { get; set; }

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		internal Vector3 min { get { return center - size / 2; } }

		internal Vector3 max { get { return center + size / 2; } }

		internal Vector3 ClosestPoint (Vector3 p)
		{
			Vector3 lo = min, hi = max;
			return new Vector3 (Math.Clamp (p.x, lo.x, hi.x), Math.Clamp (p.y, lo.y, hi.y), Math.Clamp (p.z, lo.z, hi.z));
		}
	}

	public struct Plane
	{
		internal Vector3 normal;
		internal float distance;

		internal Plane (Vector3 normal, Vector3 point)
		{
			this.normal = normal.normalized;
			distance = -Vector3.Dot (this.normal, point);
		}
	}

	public static class GeometryUtility
	{
		/// <summary>
		/// Near and far stay at these distances whatever the camera's clip planes are, unlike
		/// Unity, which takes them from the camera's own settings.
		/// </summary>
		const float near = 0.3f, far = 1000f;

		// Left, right, bottom, top, near and far planes, their normals pointing into the frustum.
		public static Plane[] CalculateFrustumPlanes (Camera camera)
		{
			Transform t = camera.transform;
			Quaternion q = t.rotation;
			Vector3 p = t.position, f = q * Vector3.forward, u = q * Vector3.up, r = q * new Vector3 (1, 0, 0);
			double halfV = camera.fieldOfView * Math.PI / 360;
			// The aspect comes from the screen size rather than from the camera, unlike Unity,
			// which uses the camera's own projection.
			double halfH = Math.Atan (Math.Tan (halfV) * Screen.width / Screen.height);
			float cv = (float)Math.Cos (halfV), sv = (float)Math.Sin (halfV);
			float ch = (float)Math.Cos (halfH), sh = (float)Math.Sin (halfH);
			return new Plane[] {
				new Plane (r * ch + f * sh, p),
				new Plane (-r * ch + f * sh, p),
				new Plane (u * cv + f * sv, p),
				new Plane (-u * cv + f * sv, p),
				new Plane (f, p + f * near),
				new Plane (-f, p + f * far)
			};
		}

		public static bool TestPlanesAABB (Plane[] planes, Bounds bounds)
		{
			Vector3 lo = bounds.min, hi = bounds.max;
			foreach (Plane pl in planes) {
				Vector3 corner = new Vector3 (pl.normal.x >= 0 ? hi.x : lo.x, pl.normal.y >= 0 ? hi.y : lo.y, pl.normal.z >= 0 ? hi.z : lo.z);
				if (Vector3.Dot (pl.normal, corner) + pl.distance < 0)
					return false;
			}
			return true;
		}
	}
}

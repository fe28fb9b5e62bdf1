// Stand-in for the Unity engine (not Unity's code): vectors, rotations, the camera and ray casts against boxes, with only what src/ and the example host call.
using System;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator / (Vector2 v, float d) { return new Vector2 (v.x / d, v.y / d); }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 v, float d) { return new Vector3 (v.x * d, v.y * d, v.z * d); }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		internal float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		/// <summary>Unity's order: about z, then x, then y.</summary>
		public static Quaternion Euler (Vector3 e) { return Axis (0, 1, 0, e.y) * Axis (1, 0, 0, e.x) * Axis (0, 0, 1, e.z); }

		static Quaternion Axis (float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * q.Inverse ();
			return new Vector3 (r.x, r.y, r.z);
		}

		internal Quaternion Inverse () { return new Quaternion (-x, -y, -z, w); }

		/// <summary>Angles in degrees from 0 to 360, read off the rotation matrix in Unity's order.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				double m12 = 2 * (y * z - w * x), m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
				double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
				return new Vector3 (Degrees (Math.Asin (Math.Max (-1, Math.Min (1, -m12)))), Degrees (Math.Atan2 (m02, m22)), Degrees (Math.Atan2 (m10, m11)));
			}
		}

		static float Degrees (double radians) { return (float)((Math.Round (radians * 180 / Math.PI, 3) % 360 + 360) % 360); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains (Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
		public override string ToString () { return string.Format (CultureInfo.InvariantCulture, "({0:F0}, {1:F0}, {2:F0}, {3:F0})", x, y, width, height); }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction * (1 / direction.magnitude); }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public class Collider : Component { }

	/// <summary>An axis-aligned box of the given size around the object's position.</summary>
	public class BoxCollider : Collider
	{
		/// <summary>
		/// Unlike Unity's BoxCollider, the box here ignores the object's rotation and scale.
		/// </summary>
		public Vector3 size = new Vector3 (1, 1, 1);

		/// <summary>How far along the ray the box starts, or -1 when the ray misses it.</summary>
		internal float Distance (Ray ray)
		{
			Vector3 c = transform.position;
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				float t1 = (c[i] - size[i] / 2 - ray.origin[i]) / ray.direction[i], t2 = (c[i] + size[i] / 2 - ray.origin[i]) / ray.direction[i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			// Because near starts at 0, a ray whose origin lies inside a box hits it at distance
			// 0. Unity's Physics.Raycast does not detect a collider that the ray starts inside.
			return near <= far ? near : -1;
		}
	}

	public static class Physics
	{
		/// <summary>The nearest box of an active object within the distance.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { distance = maxDistance };
			foreach (BoxCollider box in Engine.Objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<BoxCollider> ()))
			{
				float d = box.Distance (ray);
				if (d >= 0 && d <= hit.distance) hit = new RaycastHit { collider = box, distance = d };
			}
			return hit.collider != null;
		}
	}

	/// <summary>A perspective camera looking along its own z axis; fieldOfView is vertical, in degrees.</summary>
	public class Camera : Component
	{
		public float fieldOfView = 60;

		float Tan { get { return (float)Math.Tan (fieldOfView * Math.PI / 360); } }
		static float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay (Vector3 p)
		{
			Vector3 d = new Vector3 ((p.x / Screen.width * 2 - 1) * Tan * Aspect, (p.y / Screen.height * 2 - 1) * Tan, 1);
			return new Ray (transform.position, transform.rotation * d);
		}

		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			Vector3 v = transform.rotation.Inverse () * (p - transform.position);
			return new Vector3 ((v.x / v.z / Tan / Aspect + 1) * Screen.width / 2, (v.y / v.z / Tan + 1) * Screen.height / 2, v.z);
		}
	}
}

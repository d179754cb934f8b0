// Stand-in for the Unity engine (not Unity's code): transforms and the maths they use. Positions and
// rotations are kept in world space.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null) parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null) value.children.Add (this);
			}
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		/// <summary>Turns by these degrees about the object's own axes.</summary>
		public void Rotate (Vector3 eulers) { rotation = rotation * Quaternion.Euler (eulers.x, eulers.y, eulers.z); }
		public void Rotate (float x, float y, float z) { Rotate (new Vector3 (x, y, z)); }

		/// <summary>Turns the forward axis toward the target, keeping the world's up.</summary>
		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			if (d.magnitude == 0) return;
			float yaw = (float)Math.Atan2 (d.x, d.z), pitch = -(float)Math.Atan2 (d.y, Math.Sqrt (d.x * d.x + d.z * d.z));
			rotation = Quaternion.Euler (pitch * Mathf.Rad2Deg, yaw * Mathf.Rad2Deg, 0);
		}
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float length = d.magnitude;
			return length <= maxDistanceDelta || length == 0 ? target : current + d * (maxDistanceDelta / length);
		}
		public override string ToString () { return string.Format ("({0:0.0}, {1:0.0}, {2:0.0})", x, y, z); }
	}

	/// <summary>Unity's order: Euler(x, y, z) turns about z, then x, then y.</summary>
	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		static Quaternion Axis (float degrees, float ax, float ay, float az)
		{
			double half = degrees * Mathf.Deg2Rad / 2, s = Math.Sin (half);
			return new Quaternion ((float)(ax * s), (float)(ay * s), (float)(az * s), (float)Math.Cos (half));
		}
		public static Quaternion Euler (float x, float y, float z) { return Axis (y, 0, 1, 0) * Axis (x, 1, 0, 0) * Axis (z, 0, 0, 1); }

		public Vector3 eulerAngles {
			get {
				double sx = 2 * (w * x - y * z);
				double ex = Math.Asin (Math.Max (-1, Math.Min (1, sx)));
				double ey = Math.Atan2 (2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2 (2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				return new Vector3 (Mathf.Repeat ((float)ex * Mathf.Rad2Deg, 360), Mathf.Repeat ((float)ey * Mathf.Rad2Deg, 360), Mathf.Repeat ((float)ez * Mathf.Rad2Deg, 360));
			}
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (r.x, r.y, r.z);
		}
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180), Rad2Deg = (float)(180 / Math.PI);
		public static float Clamp01 (float t) { return Math.Max (0, Math.Min (1, t)); }
		public static float Repeat (float t, float length) { return t - (float)Math.Floor (t / length) * length; }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01 (t); }

		/// <summary>Lerp along the shorter way round the circle.</summary>
		public static float LerpAngle (float a, float b, float t)
		{
			float delta = Repeat (b - a, 360);
			if (delta > 180) delta -= 360;
			return a + delta * Clamp01 (t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color blue { get { return new Color (0, 0, 1); } }
		public static Color red { get { return new Color (1, 0, 0); } }
		public static Color white { get { return new Color (1, 1, 1); } }
	}
}

// Stand-in for the Unity engine's math types: Vector3, Vector2, Quaternion, Mathf and Random.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public static readonly Vector3 zero = new Vector3 (0, 0, 0);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude { get { return Mathf.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		// As in Unity, vectors closer than 0.00001 count as equal.
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object other) { return other is Vector3 v && this == v; }
		public override int GetHashCode () { return (x, y, z).GetHashCode (); }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }

		// Steps at most maxDistanceDelta toward the target and lands on it exactly once the step
		// covers what is left.
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var left = target - current;
			float distance = left.magnitude;
			if (distance <= maxDistanceDelta || distance == 0)
				return target;
			return current + left * (maxDistanceDelta / distance);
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

	// A rotation; Euler angles turn about z, then x, then y, in degrees.
	public struct Quaternion
	{
		public float x, y, z, w;
		public static readonly Quaternion identity = new Quaternion (0, 0, 0, 1);
		internal const float Deg = (float)(180 / Math.PI);

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion Euler (float x, float y, float z)
		{
			return Turn (0, 1, 0, y) * Turn (1, 0, 0, x) * Turn (0, 0, 1, z);
		}

		static Quaternion Turn (float ax, float ay, float az, float degrees)
		{
			float s = (float)Math.Sin (degrees / Deg / 2);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (degrees / Deg / 2));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public Vector3 eulerAngles {
			get {
				float sinX = Math.Clamp (2 * (w * x - y * z), -1, 1);
				float ex = (float)Math.Asin (sinX), ey, ez;
				if (Math.Abs (sinX) < 0.9999f) {
					ey = (float)Math.Atan2 (2 * (x * z + y * w), 1 - 2 * (x * x + y * y));
					ez = (float)Math.Atan2 (2 * (x * y + z * w), 1 - 2 * (x * x + z * z));
				} else {
					ey = (float)Math.Atan2 (2 * (y * w - x * z), 1 - 2 * (y * y + z * z));
					ez = 0;
				}
				return new Vector3 (Wrap (ex * Deg), Wrap (ey * Deg), Wrap (ez * Deg));
			}
		}

		static float Wrap (float degrees)
		{
			degrees %= 360;
			return degrees < 0 ? degrees + 360 : degrees;
		}
	}

	public static class Mathf
	{
		public static float Sqrt (float f) { return (float)Math.Sqrt (f); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		/// <summary>
		/// Seeds System.Random, so a given seed yields a different sequence here than in Unity,
		/// whose Random uses its own generator.
		/// </summary>
		public static void InitState (int seed) { generator = new System.Random (seed); }

		// Uniform over min..max-1.
		public static int Range (int min, int max) { return generator.Next (min, max); }
	}
}

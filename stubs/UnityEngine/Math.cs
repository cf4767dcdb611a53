// Stand-in for the Unity engine: its vectors, rotations and math
using System;
using System.Globalization;

#pragma warning disable 660, 661
namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public static Vector3 down => new Vector3 (0, -1, 0);
		public static Vector3 right => new Vector3 (1, 0, 0);

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator - (Vector3 a) => new Vector3 (-a.x, -a.y, -a.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator / (Vector3 a, float d) => new Vector3 (a.x / d, a.y / d, a.z / d);
		/// <summary>
		/// Comparison here is exact, unlike Unity's ==, which also counts as equal two vectors
		/// whose difference is shorter than about 1e-5.
		/// </summary>
		public static bool operator == (Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
		public static bool operator != (Vector3 a, Vector3 b) => !(a == b);

		public static float Distance (Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return MathF.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		//Steps toward the target, and stops exactly on it
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			float distance = Distance (current, target);
			return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
		}

		public override string ToString () {
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion (0, 0, 0, 1);

		//The angles in Unity's order: Z, then X, then Y
		public Vector3 eulerAngles {
			get {
				float degrees = 180 / MathF.PI;
				// Angles come out from -90 to 90 for x and from -180 to 180 for y and z, unlike
				// Unity, which gives each from 0 to 360.
				return new Vector3 (MathF.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1)) * degrees, MathF.Atan2 (2 * (w * y + x * z), 1 - 2 * (x * x + y * y)) * degrees, MathF.Atan2 (2 * (w * z + x * y), 1 - 2 * (x * x + z * z)) * degrees);
			}
		}

		//Rotates the vector: v + w t + q × t, where t = 2 q × v
		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Vector3 t = new Vector3 (q.y * v.z - q.z * v.y, q.z * v.x - q.x * v.z, q.x * v.y - q.y * v.x) * 2;
			return v + t * q.w + new Vector3 (q.y * t.z - q.z * t.y, q.z * t.x - q.x * t.z, q.x * t.y - q.y * t.x);
		}
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}

		public static float Abs (float f) {
			return MathF.Abs (f);
		}

		public static float Sin (float f) {
			return MathF.Sin (f);
		}
	}
}

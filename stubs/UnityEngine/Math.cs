// Stand-in for Unity's vectors, rotations and random numbers (UnityEngine.dll), with the
// operators and conversions that the game's scripts use.
using System;

namespace UnityEngine {

	public struct Vector2 {

		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator + (Vector2 a, Vector2 b) => new Vector2 (a.x + b.x, a.y + b.y);
		public static Vector2 operator * (Vector2 a, float d) => new Vector2 (a.x * d, a.y * d);
		public static implicit operator Vector2 (Vector3 v) => new Vector2 (v.x, v.y);
		public static implicit operator Vector3 (Vector2 v) => new Vector3 (v.x, v.y, 0);
	}

	public struct Vector3 {

		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		/// <summary>
		/// Equality here is exact on each coordinate; Unity's Vector3 == also counts vectors within
		/// a very small distance of each other as equal.
		/// </summary>
		public static bool operator == (Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
		public static bool operator != (Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals (object o) => o is Vector3 v && this == v;
		public override int GetHashCode () => (x, y, z).GetHashCode ();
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

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Quaternion p = q * new Quaternion (v.x, v.y, v.z, 0) * q.Inverse ();
			return new Vector3 (p.x, p.y, p.z);
		}

		internal Quaternion Inverse () => new Quaternion (-x, -y, -z, w);

		public static Quaternion AngleAxis (float angle, Vector3 axis) {
			double half = angle * Math.PI / 360, s = Math.Sin (half) / Math.Sqrt (axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			return new Quaternion ((float)(axis.x * s), (float)(axis.y * s), (float)(axis.z * s), (float)Math.Cos (half));
		}

		// The turn about z, in degrees from 0 to 360; the scripts turn nothing about x or y.
		public Vector3 eulerAngles => new Vector3 (0, 0, (float)((Math.Atan2 (z, w) * 360 / Math.PI + 360) % 360));
	}

	public static class Random {

		static readonly System.Random random = new System.Random ();

		public static int Range (int min, int max) => random.Next (min, max);
		/// <summary>
		/// Here this never returns max, because NextDouble stays below 1; Unity's float Range can
		/// return max.
		/// </summary>
		public static float Range (float min, float max) => min + (float)random.NextDouble () * (max - min);
	}
}

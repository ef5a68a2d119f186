// Stand-in for the Unity engine: vectors, rotations, colours, Mathf and Random, computed from the values given.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public override string ToString () { return "(" + x + ", " + y + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return (float)Math.Sqrt (sqrMagnitude); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
		/// <summary>
		/// This compares each component exactly, whereas Unity's == on Vector3 treats vectors that
		/// differ by a tiny amount as equal.
		/// </summary>
		public static bool operator == (Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector3 && this == (Vector3)o; }
		public override int GetHashCode () { return HashCode.Combine (x, y, z); }
		/// <summary>
		/// This prints the default float text, such as (1, 2.5, 0), whereas Unity's Vector3 prints
		/// a fixed number of decimals, such as (1.0, 2.5, 0.0).
		/// </summary>
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	/// <summary>
	/// A rotation. Euler angles are in degrees and follow the engine's order: z first, then x,
	/// then y.
	/// </summary>
	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			Vector3 n = axis.normalized;
			double half = angle * Math.PI / 360.0, s = Math.Sin (half);
			return new Quaternion ((float)(n.x * s), (float)(n.y * s), (float)(n.z * s), (float)Math.Cos (half));
		}

		public static Quaternion Euler (float x, float y, float z)
		{
			return AngleAxis (y, Vector3.up) * AngleAxis (x, Vector3.right) * AngleAxis (z, Vector3.forward);
		}

		public static Quaternion Euler (Vector3 e) { return Euler (e.x, e.y, e.z); }

		public Vector3 eulerAngles {
			get {
				double m12 = 2 * (y * z - w * x), m02 = 2 * (x * z + w * y), m22 = 1 - 2 * (x * x + y * y);
				double m10 = 2 * (x * y + w * z), m11 = 1 - 2 * (x * x + z * z);
				double ex = Math.Asin (Math.Max (-1, Math.Min (1, -m12)));
				double ey = Math.Atan2 (m02, m22), ez = Math.Atan2 (m10, m11);
				return new Vector3 (Degrees (ex), Degrees (ey), Degrees (ez));
			}
			set { this = Euler (value); }
		}

		static float Degrees (double radians)
		{
			double d = radians * 180.0 / Math.PI % 360.0;
			return (float)(d < 0 ? d + 360.0 : d);
		}

		/// <summary>The rotation whose forward axis points along forward, its up axis toward up.</summary>
		public static Quaternion LookRotation (Vector3 forward, Vector3 up)
		{
			Vector3 f = forward.normalized, r = Vector3.Cross (up, f).normalized, u = Vector3.Cross (f, r);
			double trace = r.x + u.y + f.z;
			if (trace > 0) {
				double s = Math.Sqrt (trace + 1) * 2;
				return new Quaternion ((float)((u.z - f.y) / s), (float)((f.x - r.z) / s), (float)((r.y - u.x) / s), (float)(s / 4));
			}
			if (r.x > u.y && r.x > f.z) {
				double s = Math.Sqrt (1 + r.x - u.y - f.z) * 2;
				return new Quaternion ((float)(s / 4), (float)((u.x + r.y) / s), (float)((f.x + r.z) / s), (float)((u.z - f.y) / s));
			}
			if (u.y > f.z) {
				double s = Math.Sqrt (1 + u.y - r.x - f.z) * 2;
				return new Quaternion ((float)((u.x + r.y) / s), (float)(s / 4), (float)((f.y + u.z) / s), (float)((f.x - r.z) / s));
			}
			double s2 = Math.Sqrt (1 + f.z - r.x - u.y) * 2;
			return new Quaternion ((float)((f.x + r.z) / s2), (float)((f.y + u.z) / s2), (float)(s2 / 4), (float)((r.y - u.x) / s2));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = 2 * Vector3.Cross (u, v);
			return v + q.w * t + Vector3.Cross (u, t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color (float r, float g, float b) : this (r, g, b, 1) { }
		public static Color white { get { return new Color (1, 1, 1); } }
		public static Color green { get { return new Color (0, 1, 0); } }
	}

	public static class Mathf
	{
		public static float Abs (float f) { return Math.Abs (f); }
		public static float Ceil (float f) { return (float)Math.Ceiling (f); }
		public static float Floor (float f) { return (float)Math.Floor (f); }
		public static float Sign (float f) { return f >= 0 ? 1 : -1; }
		public static float Clamp01 (float f) { return f < 0 ? 0 : f > 1 ? 1 : f; }

		/// <summary>Eases from from to to; t is clamped to 0..1, and t = 1 gives exactly to.</summary>
		public static float SmoothStep (float from, float to, float t)
		{
			t = Clamp01 (t);
			t = -2 * t * t * t + 3 * t * t;
			return to * t + from * (1 - t);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		/// <summary>A whole number from min up to, not including, max.</summary>
		public static int Range (int min, int max) { return max > min ? generator.Next (min, max) : min; }
	}
}

// Stand-in for UnityEngine's value types: Vector2, Vector3, Vector4, Quaternion, Matrix4x4, Rect, Ray.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2 (0, 0); } }
		public static Vector2 one { get { return new Vector2 (1, 1); } }
		public static Vector2 up { get { return new Vector2 (0, 1); } }
		public static Vector2 right { get { return new Vector2 (1, 0); } }
		/// <summary>
		/// Any index other than 0 reads or writes y in this stub, so v[5] gives y; Unity throws
		/// IndexOutOfRangeException for any index but 0 and 1.
		/// </summary>
		public float this [int i] { get { return i == 0 ? x : y; } set { if (i == 0) x = value; else y = value; } }
		public float magnitude { get { return MathF.Sqrt (x * x + y * y); } }
		public float sqrMagnitude { get { return x * x + y * y; } }
		public Vector2 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }
		public static float Distance (Vector2 a, Vector2 b) { return (a - b).magnitude; }
		public static float Dot (Vector2 a, Vector2 b) { return a.x * b.x + a.y * b.y; }
		public static Vector2 Lerp (Vector2 a, Vector2 b, float t) { t = Mathf.Clamp01 (t); return a + (b - a) * t; }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static Vector2 operator - (Vector2 a) { return new Vector2 (-a.x, -a.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static Vector2 operator * (float d, Vector2 a) { return a * d; }
		public static Vector2 operator / (Vector2 a, float d) { return new Vector2 (a.x / d, a.y / d); }
		public static bool operator == (Vector2 a, Vector2 b) { return (a - b).sqrMagnitude < 1e-10f; }
		public static bool operator != (Vector2 a, Vector2 b) { return !(a == b); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public override bool Equals (object o) { return o is Vector2 v && x == v.x && y == v.y; }
		public override int GetHashCode () { return HashCode.Combine (x, y); }
		public override string ToString () { return "(" + x.ToString ("F1") + ", " + y.ToString ("F1") + ")"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3 (float x, float y) { this.x = x; this.y = y; z = 0; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 down { get { return new Vector3 (0, -1, 0); } }
		public static Vector3 right { get { return new Vector3 (1, 0, 0); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 back { get { return new Vector3 (0, 0, -1); } }
		/// <summary>
		/// Any index other than 0 and 1 reads or writes z in this stub, so v[7] gives z; Unity
		/// throws IndexOutOfRangeException for any index outside 0 to 2.
		/// </summary>
		public float this [int i] {
			get { return i == 0 ? x : i == 1 ? y : z; }
			set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; }
		}
		public float magnitude { get { return MathF.Sqrt (x * x + y * y + z * z); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public Vector3 normalized { get { return Normalize (this); } }
		public void Normalize () { this = Normalize (this); }
		public void Set (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 Normalize (Vector3 v) { float m = v.magnitude; return m > 1e-5f ? v / m : zero; }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static float Dot (Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Cross (Vector3 a, Vector3 b) { return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
		public static Vector3 Scale (Vector3 a, Vector3 b) { return new Vector3 (a.x * b.x, a.y * b.y, a.z * b.z); }
		public void Scale (Vector3 s) { x *= s.x; y *= s.y; z *= s.z; }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01 (t); return a + (b - a) * t; }
		/// <summary>
		/// This stub interpolates in a straight line with t clamped, as Lerp does, while Unity's
		/// Slerp turns from one direction to the other and interpolates the lengths; for right and
		/// forward at t = 0.5 this gives (0.5, 0, 0.5) here but about (0.71, 0, 0.71) in Unity.
		/// </summary>
		public static Vector3 Slerp (Vector3 a, Vector3 b, float t) { return Lerp (a, b, t); }
		public static Vector3 Min (Vector3 a, Vector3 b) { return new Vector3 (MathF.Min (a.x, b.x), MathF.Min (a.y, b.y), MathF.Min (a.z, b.z)); }
		public static Vector3 Max (Vector3 a, Vector3 b) { return new Vector3 (MathF.Max (a.x, b.x), MathF.Max (a.y, b.y), MathF.Max (a.z, b.z)); }
		public static float Angle (Vector3 a, Vector3 b)
		{
			float d = a.magnitude * b.magnitude;
			return d < 1e-10f ? 0f : MathF.Acos (Mathf.Clamp (Dot (a, b) / d, -1f, 1f)) * Mathf.Rad2Deg;
		}
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDelta)
		{
			Vector3 d = target - current; float m = d.magnitude;
			return m <= maxDelta || m == 0f ? target : current + d / m * maxDelta;
		}
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3 (-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3 (a.x / d, a.y / d, a.z / d); }
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-10f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector3 v && x == v.x && y == v.y && z == v.z; }
		public override int GetHashCode () { return HashCode.Combine (x, y, z); }
		public override string ToString () { return "(" + x.ToString ("F1") + ", " + y.ToString ("F1") + ", " + z.ToString ("F1") + ")"; }
		public string ToString (string format) { return "(" + x.ToString (format) + ", " + y.ToString (format) + ", " + z.ToString (format) + ")"; }
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4 (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public Vector4 (float x, float y, float z) : this (x, y, z, 0) { }
		public static Vector4 zero { get { return new Vector4 (0, 0, 0, 0); } }
		public static Vector4 one { get { return new Vector4 (1, 1, 1, 1); } }
		/// <summary>
		/// Any index other than 0, 1 and 2 reads or writes w in this stub; Unity throws
		/// IndexOutOfRangeException for any index outside 0 to 3.
		/// </summary>
		public float this [int i] {
			get { return i == 0 ? x : i == 1 ? y : i == 2 ? z : w; }
			set { if (i == 0) x = value; else if (i == 1) y = value; else if (i == 2) z = value; else w = value; }
		}
		public static Vector4 operator + (Vector4 a, Vector4 b) { return new Vector4 (a.x + b.x, a.y + b.y, a.z + b.z, a.w + b.w); }
		public static Vector4 operator - (Vector4 a, Vector4 b) { return new Vector4 (a.x - b.x, a.y - b.y, a.z - b.z, a.w - b.w); }
		public static Vector4 operator * (Vector4 a, float d) { return new Vector4 (a.x * d, a.y * d, a.z * d, a.w * d); }
		public static Vector4 Lerp (Vector4 a, Vector4 b, float t) { t = Mathf.Clamp01 (t); return a + (b - a) * t; }
		public static implicit operator Vector4 (Vector3 v) { return new Vector4 (v.x, v.y, v.z, 0); }
		public static implicit operator Vector3 (Vector4 v) { return new Vector3 (v.x, v.y, v.z); }
		public static implicit operator Vector4 (Vector2 v) { return new Vector4 (v.x, v.y, 0, 0); }
		public static implicit operator Vector2 (Vector4 v) { return new Vector2 (v.x, v.y); }
		/// <summary>
		/// Compares every component exactly in this stub, while Unity's Vector4 equality accepts a
		/// squared difference below 1e-10, as the Vector2 and Vector3 operators here do.
		/// </summary>
		public static bool operator == (Vector4 a, Vector4 b) { return a.x == b.x && a.y == b.y && a.z == b.z && a.w == b.w; }
		public static bool operator != (Vector4 a, Vector4 b) { return !(a == b); }
		public override bool Equals (object o) { return o is Vector4 v && this == v; }
		public override int GetHashCode () { return HashCode.Combine (x, y, z, w); }
		public override string ToString () { return "(" + x.ToString ("F1") + ", " + y.ToString ("F1") + ", " + z.ToString ("F1") + ", " + w.ToString ("F1") + ")"; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			Vector3 n = axis.normalized; float h = angle * Mathf.Deg2Rad * 0.5f; float s = MathF.Sin (h);
			return new Quaternion (n.x * s, n.y * s, n.z * s, MathF.Cos (h));
		}
		/// <summary>Unity's order: around z, then x, then y.</summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return AngleAxis (y, Vector3.up) * AngleAxis (x, Vector3.right) * AngleAxis (z, Vector3.forward);
		}
		public static Quaternion Euler (Vector3 e) { return Euler (e.x, e.y, e.z); }
		public Vector3 eulerAngles {
			get {
				Vector3 f = this * Vector3.forward, u = this * Vector3.up, r = this * Vector3.right;
				float ex = MathF.Asin (Mathf.Clamp (-f.y, -1f, 1f));
				float ey, ez;
				if (MathF.Abs (f.y) < 0.9999f) {
					ey = MathF.Atan2 (f.x, f.z);
					ez = MathF.Atan2 (r.y, u.y);
				} else {
					ey = MathF.Atan2 (-r.z, r.x);
					ez = 0f;
				}
				return new Vector3 (Wrap (ex * Mathf.Rad2Deg), Wrap (ey * Mathf.Rad2Deg), Wrap (ez * Mathf.Rad2Deg));
			}
			set { this = Euler (value); }
		}
		static float Wrap (float a) { a %= 360f; if (a < 0f) a += 360f; return MathF.Abs (a - 360f) < 1e-3f ? 0f : a; }
		public static Quaternion Inverse (Quaternion q) { return new Quaternion (-q.x, -q.y, -q.z, q.w); }
		public static float Dot (Quaternion a, Quaternion b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }
		public static float Angle (Quaternion a, Quaternion b)
		{
			float d = MathF.Min (MathF.Abs (Dot (a, b)), 1f);
			return d > 0.999999f ? 0f : MathF.Acos (d) * 2f * Mathf.Rad2Deg;
		}
		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01 (t);
			float d = Dot (a, b);
			if (d < 0f) { b = new Quaternion (-b.x, -b.y, -b.z, -b.w); d = -d; }
			if (d > 0.9995f) return Lerp (a, b, t);
			float th = MathF.Acos (d), s = MathF.Sin (th);
			float wa = MathF.Sin ((1 - t) * th) / s, wb = MathF.Sin (t * th) / s;
			return new Quaternion (a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
		}
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01 (t);
			if (Dot (a, b) < 0f) b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
			var q = new Quaternion (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
			float m = MathF.Sqrt (Dot (q, q));
			return new Quaternion (q.x / m, q.y / m, q.z / m, q.w / m);
		}
		public static Quaternion LookRotation (Vector3 forward) { return LookRotation (forward, Vector3.up); }
		public void SetLookRotation (Vector3 view) { this = LookRotation (view, Vector3.up); }
		public void SetLookRotation (Vector3 view, Vector3 up) { this = LookRotation (view, up); }
		/// <summary>
		/// A zero forward gives a zero basis here: the trace is 0 and no diagonal entry is larger,
		/// so the last branch returns (0, 0, 0.5, 0), which is not a unit rotation; Unity logs a
		/// message and returns identity instead.
		/// </summary>
		public static Quaternion LookRotation (Vector3 forward, Vector3 up)
		{
			Vector3 f = forward.normalized;
			Vector3 r = Vector3.Cross (up, f).normalized;
			if (r.sqrMagnitude < 1e-10f) r = Vector3.Cross (Vector3.forward, f).normalized;
			Vector3 u = Vector3.Cross (f, r);
			float m00 = r.x, m01 = u.x, m02 = f.x, m10 = r.y, m11 = u.y, m12 = f.y, m20 = r.z, m21 = u.z, m22 = f.z;
			float tr = m00 + m11 + m22;
			if (tr > 0f) { float s = MathF.Sqrt (tr + 1f) * 2f; return new Quaternion ((m21 - m12) / s, (m02 - m20) / s, (m10 - m01) / s, 0.25f * s); }
			if (m00 > m11 && m00 > m22) { float s = MathF.Sqrt (1f + m00 - m11 - m22) * 2f; return new Quaternion (0.25f * s, (m01 + m10) / s, (m02 + m20) / s, (m21 - m12) / s); }
			if (m11 > m22) { float s = MathF.Sqrt (1f + m11 - m00 - m22) * 2f; return new Quaternion ((m01 + m10) / s, 0.25f * s, (m12 + m21) / s, (m02 - m20) / s); }
			float s2 = MathF.Sqrt (1f + m22 - m00 - m11) * 2f;
			return new Quaternion ((m02 + m20) / s2, (m12 + m21) / s2, 0.25f * s2, (m10 - m01) / s2);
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
			Vector3 t = Vector3.Cross (u, v) * 2f;
			return v + t * q.w + Vector3.Cross (u, t);
		}
		public static bool operator == (Quaternion a, Quaternion b) { return Dot (a, b) > 0.999999f; }
		public static bool operator != (Quaternion a, Quaternion b) { return !(a == b); }
		public override bool Equals (object o) { return o is Quaternion q && x == q.x && y == q.y && z == q.z && w == q.w; }
		public override int GetHashCode () { return HashCode.Combine (x, y, z, w); }
		public override string ToString () { return "(" + x.ToString ("F1") + ", " + y.ToString ("F1") + ", " + z.ToString ("F1") + ", " + w.ToString ("F1") + ")"; }
	}

	public struct Matrix4x4
	{
		readonly float[] m;
		float[] M { get { return m ?? new float[16]; } }
		Matrix4x4 (float[] values) { m = values; }
		/// <summary>
		/// A default Matrix4x4 has no array, so reads give 0 and writes through this indexer are
		/// dropped in this stub, while Unity's default matrix is all zero and keeps values that are
		/// set.
		/// </summary>
		public float this [int row, int col] { get { return M [row * 4 + col]; } set { if (m != null) m [row * 4 + col] = value; } }
		public static Matrix4x4 identity { get { var a = new float[16]; a [0] = a [5] = a [10] = a [15] = 1f; return new Matrix4x4 (a); } }
		public static Matrix4x4 zero { get { return new Matrix4x4 (new float[16]); } }

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s)
		{
			Vector3 r = q * Vector3.right * s.x, u = q * Vector3.up * s.y, f = q * Vector3.forward * s.z;
			return new Matrix4x4 (new [] { r.x, u.x, f.x, pos.x, r.y, u.y, f.y, pos.y, r.z, u.z, f.z, pos.z, 0, 0, 0, 1f });
		}
		public static Matrix4x4 operator * (Matrix4x4 a, Matrix4x4 b)
		{
			var r = new float[16];
			for (int i = 0; i < 4; i++)
				for (int j = 0; j < 4; j++)
					for (int k = 0; k < 4; k++) r [i * 4 + j] += a [i, k] * b [k, j];
			return new Matrix4x4 (r);
		}
		public Vector3 MultiplyPoint3x4 (Vector3 p)
		{
			return new Vector3 (this [0, 0] * p.x + this [0, 1] * p.y + this [0, 2] * p.z + this [0, 3],
				this [1, 0] * p.x + this [1, 1] * p.y + this [1, 2] * p.z + this [1, 3],
				this [2, 0] * p.x + this [2, 1] * p.y + this [2, 2] * p.z + this [2, 3]);
		}
		public Vector3 MultiplyVector (Vector3 v)
		{
			return new Vector3 (this [0, 0] * v.x + this [0, 1] * v.y + this [0, 2] * v.z,
				this [1, 0] * v.x + this [1, 1] * v.y + this [1, 2] * v.z,
				this [2, 0] * v.x + this [2, 1] * v.y + this [2, 2] * v.z);
		}
		/// <summary>General 4x4 inverse by Gauss-Jordan elimination.</summary>
		public Matrix4x4 inverse {
			get {
				var a = (float[])M.Clone (); var inv = identity.M;
				for (int c = 0; c < 4; c++) {
					int p = c;
					for (int r = c + 1; r < 4; r++) if (MathF.Abs (a [r * 4 + c]) > MathF.Abs (a [p * 4 + c])) p = r;
					if (MathF.Abs (a [p * 4 + c]) < 1e-12f) return zero;
					for (int k = 0; k < 4; k++) {
						(a [c * 4 + k], a [p * 4 + k]) = (a [p * 4 + k], a [c * 4 + k]);
						(inv [c * 4 + k], inv [p * 4 + k]) = (inv [p * 4 + k], inv [c * 4 + k]);
					}
					float d = a [c * 4 + c];
					for (int k = 0; k < 4; k++) { a [c * 4 + k] /= d; inv [c * 4 + k] /= d; }
					for (int r = 0; r < 4; r++) {
						if (r == c) continue;
						float f = a [r * 4 + c];
						for (int k = 0; k < 4; k++) { a [r * 4 + k] -= f * a [c * 4 + k]; inv [r * 4 + k] -= f * inv [c * 4 + k]; }
					}
				}
				return new Matrix4x4 (inv);
			}
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public float xMax { get { return x + width; } set { width = value - x; } }
		public float yMax { get { return y + height; } set { height = value - y; } }
		public Vector2 center { get { return new Vector2 (x + width / 2, y + height / 2); } }
		public Vector2 size { get { return new Vector2 (width, height); } }
		public bool Contains (Vector2 p) { return p.x >= x && p.x < xMax && p.y >= y && p.y < yMax; }
		public bool Contains (Vector3 p) { return Contains ((Vector2)p); }
		public override string ToString () { return "(x:" + x + ", y:" + y + ", width:" + width + ", height:" + height + ")"; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray (Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint (float distance) { return origin + direction * distance; }
	}
}

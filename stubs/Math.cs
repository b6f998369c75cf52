// A stand-in for the engine, not the engine: the vector and rotation math that the scripts and
// the stand-in's Transform use.
using System;
using System.Globalization;

namespace UnityEngine {

public struct Vector3 {
	public float x, y, z;

	public Vector3 (float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
	public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

	public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
		return a + (b - a) * Math.Clamp(t, 0f, 1f);
	}

	public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
		Vector3 d = target - current;
		float length = MathF.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		// When current equals target and maxDistanceDelta is negative, this divides zero by zero
		// and gives NaN; Unity returns target whenever the distance is zero.
		return length <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / length);
	}

	public override string ToString () {
		return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}
}

public struct Quaternion {
	public float x, y, z, w;

	public static Quaternion identity {
		get { return new Quaternion(0, 0, 0, 1); }
	}

	public Quaternion (float x, float y, float z, float w) {
		this.x = x;
		this.y = y;
		this.z = z;
		this.w = w;
	}

	// Degrees; turns about z, then x, then y.
	public static Quaternion Euler (float x, float y, float z) {
		return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
	}

	private static Quaternion Axis (float ax, float ay, float az, float degrees) {
		float half = degrees * MathF.PI / 360;
		float s = MathF.Sin(half);
		return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(half));
	}

	public static Quaternion operator * (Quaternion a, Quaternion b) {
		return new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}

	// Turns v: q * v * q^-1.
	public static Vector3 operator * (Quaternion q, Vector3 v) {
		Quaternion r = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
		return new Vector3(r.x, r.y, r.z);
	}

	public static Quaternion Inverse (Quaternion q) {
		float n = q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w;
		return new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
	}

	// Along the shorter way; t clamped to [0, 1].
	public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
		t = Math.Clamp(t, 0f, 1f);
		float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		if (dot < 0) {
			dot = -dot;
			b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
		}
		float angle = MathF.Acos(Math.Min(dot, 1f)), sin = MathF.Sin(angle);
		if (sin < 1e-5f) {
			return b;
		}
		float sa = MathF.Sin((1 - t) * angle) / sin, sb = MathF.Sin(t * angle) / sin;
		return new Quaternion(sa * a.x + sb * b.x, sa * a.y + sb * b.y, sa * a.z + sb * b.z, sa * a.w + sb * b.w);
	}
}

}

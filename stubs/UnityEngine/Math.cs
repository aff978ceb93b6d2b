// Stand-in for the Unity engine's math types (Vector3, Quaternion, Matrix4x4, Mathf, Rect), with
// only the members the game's scripts, the host and the tests call. Rotations hand on to
// System.Numerics, using Unity's euler order (z, then x, then y) and its left-handed axes.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0, 1);

		internal N.Vector3 numerics => new N.Vector3(x, y, z);
		internal static Vector3 From(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}

	public struct Quaternion
	{
		internal N.Quaternion q;

		Quaternion(N.Quaternion q)
		{
			this.q = q;
		}

		public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

		/// <summary>
		/// Turns z degrees about z, then x about x, then y about y, which is System.Numerics'
		/// roll, pitch, yaw order.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z) => new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
		public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

		/// <summary>
		/// Degrees from 0 to 360, read back from where forward, right and up have turned to.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				Vector3 f = this * Vector3.forward, r = this * Vector3.right, u = this * Vector3.up;
				return new Vector3(Degrees(Math.Asin(Math.Clamp(-f.y, -1, 1))), Degrees(Math.Atan2(f.x, f.z)), Degrees(Math.Atan2(r.y, u.y)));
			}
		}

		static float Degrees(double radians)
		{
			return ((float)(radians / Mathf.Deg2Rad) + 360) % 360;
		}

		/// <summary>
		/// The rotation whose forward is the given direction and whose up leans toward upwards;
		/// identity for a zero direction.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			if (forward.numerics.LengthSquared() == 0)
				return identity;
			N.Vector3 z = N.Vector3.Normalize(forward.numerics);
			N.Vector3 x = N.Vector3.Normalize(N.Vector3.Cross(upwards.numerics, z));
			N.Vector3 y = N.Vector3.Cross(z, x);
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1)));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Slerp(a.q, b.q, Mathf.Clamp(t, 0, 1)));
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Lerp(a.q, b.q, Mathf.Clamp(t, 0, 1)));
		public static Quaternion Inverse(Quaternion a) => new Quaternion(N.Quaternion.Inverse(a.q));

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
		public static Vector3 operator *(Quaternion a, Vector3 v) => Vector3.From(N.Vector3.Transform(v.numerics, a.q));
	}

	public struct Matrix4x4
	{
		internal N.Matrix4x4 m;

		public static Matrix4x4 identity => new Matrix4x4 { m = N.Matrix4x4.Identity };

		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) => new Matrix4x4
		{
			m = N.Matrix4x4.CreateScale(scale.numerics) * N.Matrix4x4.CreateFromQuaternion(rotation.q) * N.Matrix4x4.CreateTranslation(position.numerics)
		};

		public Vector3 MultiplyPoint(Vector3 point) => Vector3.From(N.Vector3.Transform(point.numerics, m));
	}

	public static class Mathf
	{
		public const float Deg2Rad = MathF.PI / 180;

		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", x, y, width, height);
	}
}

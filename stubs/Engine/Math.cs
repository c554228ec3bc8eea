// Stand-in for the Unity engine's math types: Vector2, Vector3, Quaternion, Color, Rect, Mathf, Random.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero => new Vector3(0f, 0f, 0f);
		public static Vector3 one => new Vector3(1f, 1f, 1f);
		public static Vector3 up => new Vector3(0f, 1f, 0f);
		public static Vector3 right => new Vector3(1f, 0f, 0f);
		public static Vector3 forward => new Vector3(0f, 0f, 1f);
		public float magnitude => Mathf.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float distance = d.magnitude;
			return distance <= maxDistanceDelta || distance == 0f ? target : current + d / distance * maxDistanceDelta;
		}
	}

	/// <summary>A rotation kept as Euler angles in degrees, applied in Unity's order: z, then x, then y.</summary>
	public struct Quaternion
	{
		/// <summary>
		/// A plain field, kept exactly as given; a Unity Quaternion holds x, y, z and w, and its
		/// eulerAngles come back within 0 to 360.
		/// </summary>
		public Vector3 eulerAngles;

		public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float r = Mathf.Deg2Rad;
			float cz = Mathf.Cos(q.eulerAngles.z * r), sz = Mathf.Sin(q.eulerAngles.z * r);
			v = new Vector3(v.x * cz - v.y * sz, v.x * sz + v.y * cz, v.z);
			float cx = Mathf.Cos(q.eulerAngles.x * r), sx = Mathf.Sin(q.eulerAngles.x * r);
			v = new Vector3(v.x, v.y * cx - v.z * sx, v.y * sx + v.z * cx);
			float cy = Mathf.Cos(q.eulerAngles.y * r), sy = Mathf.Sin(q.eulerAngles.y * r);
			return new Vector3(v.x * cy + v.z * sy, v.y, -v.x * sy + v.z * cy);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1f, 0f, 0f);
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
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180.0);
		public const float Rad2Deg = (float)(180.0 / Math.PI);
		public static float Sin(float f) => (float)Math.Sin(f);
		public static float Tan(float f) => (float)Math.Tan(f);
		public static float Cos(float f) => (float)Math.Cos(f);
		public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
		public static float Sqrt(float f) => (float)Math.Sqrt(f);
		public static int FloorToInt(float f) => (int)Math.Floor(f);
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
		public static float Repeat(float t, float length) => t - (float)Math.Floor(t / length) * length;

		/// <summary>Lerps between two angles the short way round.</summary>
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = Repeat(b - a, 360f);
			if (delta > 180f)
				delta -= 360f;
			return a + delta * Clamp01(t);
		}
	}

	public static class Random
	{
		/// <summary>Seeded the same on every EngineHost.Reset, so a run repeats.</summary>
		internal static System.Random random = new System.Random(1);
		/// <summary>
		/// Unlike Unity's float Random.Range, which can return max, NextDouble stays below 1 here,
		/// so max itself never comes out.
		/// </summary>
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
		/// <summary>An int from min up to but not including max; min when the range is empty.</summary>
		public static int Range(int min, int max) => max > min ? random.Next(min, max) : min;
	}
}

// A plain stand-in for the Unity engine: the vectors, rects and float helpers that the game's
// scripts use, with Unity's math.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero => new Vector2(0, 0);
		public static Vector2 up => new Vector2(0, 1);

		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

		/// <summary>
		/// The unsigned angle between the two, in degrees from 0 to 180; 0 when either is zero.
		/// </summary>
		public static float Angle(Vector2 from, Vector2 to)
		{
			double lengths = Math.Sqrt((double)(from.x * from.x + from.y * from.y) * (to.x * to.x + to.y * to.y));
			if (lengths < 1e-15)
			{
				return 0;
			}
			double cosine = Math.Clamp((from.x * to.x + from.y * to.y) / lengths, -1, 1);
			return (float)(Math.Acos(cosine) * 180 / Math.PI);
		}

		public static float Distance(Vector2 a, Vector2 b)
		{
			Vector2 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y);
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public Vector2 center => new Vector2(x + width / 2, y + height / 2);

		/// <summary>
		/// The left and bottom edges are inside, the right and top edges outside.
		/// </summary>
		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);

		/// <summary>
		/// True when the two differ by less than a millionth of the larger, or by a few of the
		/// smallest floats when both are near zero.
		/// </summary>
		public static bool Approximately(float a, float b)
		{
			return Math.Abs(b - a) < Math.Max(1e-6f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8);
		}
	}
}

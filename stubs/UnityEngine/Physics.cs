// Stand-in for the Unity engine (not Unity itself): vectors, Mathf and the 2D boxes, with Unity's
// names for just what the game's scripts call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
			return new Vector3 (v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * Clamp (t, 0, 1);
		}
	}

	/// <summary>
	/// A box in the plane; z plays no part, as for Unity's 2D colliders.
	/// </summary>
	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		// Touching edges count, as in Unity.
		public bool Intersects (Bounds other)
		{
			return Math.Abs (center.x - other.center.x) <= (size.x + other.size.x) / 2
				&& Math.Abs (center.y - other.center.y) <= (size.y + other.size.y) / 2;
		}

		public bool Contains (Vector3 point)
		{
			return Math.Abs (point.x - center.x) <= size.x / 2 && Math.Abs (point.y - center.y) <= size.y / 2;
		}
	}

	public abstract class Collider2D : Behaviour
	{
		public abstract Bounds bounds { get; }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1, 1);

		public override Bounds bounds
		{
			get { return new Bounds (transform.position, size); }
		}
	}

	public static class Physics2D
	{
		/// <summary>
		/// The active collider under the point with the lowest z, or null.
		/// </summary>
		public static Collider2D OverlapPoint (Vector2 point)
		{
			Collider2D found = null;
			foreach (Collider2D c in Object.FindObjectsOfType<Collider2D> ())
				if (c.bounds.Contains (point) && (found == null || c.transform.position.z < found.transform.position.z))
					found = c;
			return found;
		}
	}
}

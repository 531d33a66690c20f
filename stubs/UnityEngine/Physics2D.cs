// Stand-in for the Unity engine: vectors, 2D box colliders and their overlap query.
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		/// <summary>Equal when closer than 1e-5, as Unity compares vectors.</summary>
		public static bool operator ==(Vector3 a, Vector3 b) { Vector3 d = a - b; return d.x * d.x + d.y * d.y + d.z * d.z < 1e-10f; }
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object other) => other is Vector3 v && this == v;
		public override int GetHashCode() => (x, y, z).GetHashCode();
		public override string ToString() => "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")";
	}

	public struct Bounds
	{
		public Vector3 min, max;
	}

	public abstract class Collider2D : Behaviour
	{
		public abstract Bounds bounds { get; }
	}

	/// <summary>A box of 1 x 1 centred on its transform.</summary>
	public class BoxCollider2D : Collider2D
	{
		public override Bounds bounds
		{
			get
			{
				Vector3 p = transform.position;
				return new Bounds { min = new Vector3(p.x - 0.5f, p.y - 0.5f, p.z), max = new Vector3(p.x + 0.5f, p.y + 0.5f, p.z) };
			}
		}
	}

	public static class Physics2D
	{
		/// <summary>Every enabled collider on an active object whose bounds overlap the rectangle in x and y.</summary>
		public static Collider2D[] OverlapAreaAll(Vector3 a, Vector3 b)
		{
			float minX = System.Math.Min(a.x, b.x), maxX = System.Math.Max(a.x, b.x);
			float minY = System.Math.Min(a.y, b.y), maxY = System.Math.Max(a.y, b.y);
			return Engine.components.OfType<Collider2D>()
				.Where(c => c.enabled && c.gameObject.activeInHierarchy)
				.Where(c => c.bounds.min.x < maxX && c.bounds.max.x > minX && c.bounds.min.y < maxY && c.bounds.max.y > minY)
				.ToArray();
		}
	}
}

// Stand-in for the Unity engine's cameras and 2D physics: plain 2D rectangle tests, nothing drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>An orthographic camera: world units are screen pixels times 2*orthographicSize/Screen.height.</summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 384f;
		public float depth;
		public int cullingMask = -1;

		float unitsPerPixel { get { return 2f * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 screen)
		{
			Vector3 p = transform.position;
			return new Vector3(p.x + (screen.x - Screen.width / 2f) * unitsPerPixel, p.y + (screen.y - Screen.height / 2f) * unitsPerPixel, p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 world)
		{
			Vector3 p = transform.position;
			return new Vector3(Screen.width / 2f + (world.x - p.x) / unitsPerPixel, Screen.height / 2f + (world.y - p.y) / unitsPerPixel, 0);
		}

		public Ray ScreenPointToRay(Vector3 screen) { return new Ray(ScreenToWorldPoint(screen), new Vector3(0, 0, 1)); }

		internal Bounds view
		{
			get
			{
				float h = 2f * orthographicSize;
				return new Bounds(transform.position, new Vector3(h * Screen.width / Screen.height, h, 0));
			}
		}
	}

	public static class GeometryUtility
	{
		/// <summary>The four side planes of the rectangle the camera sees, normals pointing inside.</summary>
		public static Plane[] CalculateFrustumPlanes(Camera camera)
		{
			Bounds b = camera.view;
			return new Plane[] {
				new Plane(new Vector3(1, 0, 0), b.min), new Plane(new Vector3(-1, 0, 0), b.max),
				new Plane(new Vector3(0, 1, 0), b.min), new Plane(new Vector3(0, -1, 0), b.max) };
		}

		public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
		{
			foreach (Plane p in planes)
			{
				Vector3 v = new Vector3(p.normal.x >= 0 ? bounds.max.x : bounds.min.x, p.normal.y >= 0 ? bounds.max.y : bounds.min.y, p.normal.z >= 0 ? bounds.max.z : bounds.min.z);
				if (p.GetDistanceToPoint(v) < 0) return false;
			}
			return true;
		}
	}

	public class Collider2D : Behaviour
	{
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		public Vector2 offset;

		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				Vector3 c = transform.position + Vector3.Scale(s, offset);
				return new Bounds(c, new Vector3(System.Math.Abs(size.x * s.x), System.Math.Abs(size.y * s.y), 0));
			}
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		static List<Collider2D> colliders(int mask)
		{
			List<Collider2D> res = new List<Collider2D>();
			foreach (GameObject go in Host.objects)
				if (go.activeInHierarchy && (mask & (1 << go.layer)) != 0)
					foreach (Component c in go.components)
						if (c is Collider2D col && col.enabled) res.Add(col);
			return res;
		}

		/// <summary>The enabled collider whose bounds hold the point, the nearest to the camera (lowest z) first.</summary>
		internal static Collider2D colliderAt(Vector2 p, int mask)
		{
			Collider2D best = null;
			foreach (Collider2D c in colliders(mask))
			{
				Bounds b = c.bounds;
				if (p.x >= b.min.x && p.x <= b.max.x && p.y >= b.min.y && p.y <= b.max.y && (best == null || c.transform.position.z < best.transform.position.z))
					best = c;
			}
			return best;
		}

		/// <summary>
		/// Ignores direction and distance and only takes the collider under the origin point,
		/// unlike Unity, which casts along the ray.
		/// </summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
		{
			RaycastHit2D hit = new RaycastHit2D();
			hit.collider = colliderAt(origin, -1);
			return hit;
		}

		/// <summary>
		/// Ignores direction and distance and only reports colliders overlapping the circle at the
		/// origin, unlike Unity, which sweeps the circle along the path.
		/// </summary>
		public static RaycastHit2D[] CircleCastAll(Vector2 origin, float radius, Vector2 direction, float distance)
		{
			List<RaycastHit2D> hits = new List<RaycastHit2D>();
			foreach (Collider2D c in colliders(-1))
			{
				Bounds b = c.bounds;
				float dx = System.Math.Max(b.min.x - origin.x, System.Math.Max(0, origin.x - b.max.x));
				float dy = System.Math.Max(b.min.y - origin.y, System.Math.Max(0, origin.y - b.max.y));
				if (dx * dx + dy * dy <= radius * radius)
				{
					RaycastHit2D h = new RaycastHit2D();
					h.collider = c;
					hits.Add(h);
				}
			}
			return hits.ToArray();
		}
	}
}

// Stand-in for the Unity engine's physics (UnityEngine): colliders are boxes around their
// object, rays, trigger zones, and the little 2D physics a platformer needs. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public Vector3 size = new Vector3 (1, 1, 1);
		public bool isTrigger;

		internal bool Holds (Vector3 p, int axis)
		{
			float c = transform.position[axis], h = size[axis] / 2;
			return p[axis] >= c - h && p[axis] <= c + h;
		}

		internal bool Overlaps (Collider o)
		{
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs (transform.position[i] - o.transform.position[i]) > (size[i] + o.size[i]) / 2)
					return false;
			}
			return true;
		}
	}

	public class CharacterController : Collider
	{
		public void Move (Vector3 motion)
		{
			transform.position += motion;
		}
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		internal float distance;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);
		internal static readonly HashSet<Tuple<Collider, Collider>> pairs = new HashSet<Tuple<Collider, Collider>> ();

		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			return Raycast (ray, out hit, Mathf.Infinity);
		}

		// The nearest box the ray enters; boxes that hold its origin are passed over, and so are
		// trigger zones, as if they lay on the layer that rays ignore.
		public static bool Raycast (Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { distance = maxDistance };
			foreach (Collider c in Host.All<Collider> ().Where (c => !c.isTrigger))
			{
				float near = 0, far = hit.distance;
				bool inside = true;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float o = ray.origin[i], d = ray.direction[i], lo = c.transform.position[i] - c.size[i] / 2, hi = lo + c.size[i];
					inside &= c.Holds (ray.origin, i);
					if (Math.Abs (d) < 1e-6f)
					{
						if (o < lo || o > hi)
							far = -1;
						continue;
					}
					float a = (lo - o) / d, b = (hi - o) / d;
					near = Math.Max (near, Math.Min (a, b));
					far = Math.Min (far, Math.Max (a, b));
				}
				if (!inside && near <= far)
				{
					hit.transform = c.transform;
					hit.distance = near;
				}
			}
			return hit.transform != null;
		}

		// Trigger zones against the colliders of character controllers and rigidbodies; a body stays
		// in a zone from the step it enters.
		internal static void Step ()
		{
			List<Collider> colliders = Host.All<Collider> ().ToList ();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>> ();
			foreach (Collider zone in colliders.Where (c => c.isTrigger))
			{
				foreach (Collider body in colliders)
				{
					if (body.gameObject != zone.gameObject && (body is CharacterController || body.GetComponent<Rigidbody> () != null) && zone.Overlaps (body))
						now.Add (Tuple.Create (zone, body));
				}
			}
			foreach (Tuple<Collider, Collider> p in pairs.Where (p => !now.Contains (p) && !p.Item1.destroyed && !p.Item2.destroyed).ToList ())
				Touch (p, "OnTriggerExit");
			foreach (Tuple<Collider, Collider> p in now)
			{
				if (!pairs.Contains (p))
					Touch (p, "OnTriggerEnter");
				Touch (p, "OnTriggerStay");
			}
			pairs.Clear ();
			pairs.UnionWith (now);
		}

		static void Touch (Tuple<Collider, Collider> p, string message)
		{
			Host.SendAll (p.Item1.gameObject, message, p.Item2);
			Host.SendAll (p.Item2.gameObject, message, p.Item1);
		}
	}

	public class Collider2D : Component
	{
		public Vector2 size = new Vector2 (1, 1);
		public bool isTrigger;

		internal bool Overlaps (Vector2 p, Vector2 s)
		{
			Vector3 c = transform.position;
			return Math.Abs (p.x - c.x) <= (s.x + size.x) / 2 && Math.Abs (p.y - c.y) <= (s.y + size.y) / 2;
		}
	}

	// A body falls, comes to rest on top of solid boxes and tells trigger boxes when it enters them.
	[RequireComponent (typeof (Collider2D))]
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		readonly HashSet<Collider2D> inside = new HashSet<Collider2D> ();

		// A force acts for one of Unity's physics steps (0.02 s) on a body of unit mass.
		public void AddForce (Vector2 force)
		{
			velocity.x += force.x * 0.02f;
			velocity.y += force.y * 0.02f;
		}

		void FixedUpdate ()
		{
			Collider2D own = GetComponent<Collider2D> ();
			float dt = Time.deltaTime, bottom = transform.position.y - own.size.y / 2;
			velocity.y += Physics.gravity.y * dt;
			transform.position += new Vector3 (velocity.x * dt, velocity.y * dt, 0);
			foreach (Collider2D c in Host.All<Collider2D> ().Where (c => c.gameObject != gameObject).ToList ())
			{
				Vector3 p = transform.position;
				bool overlaps = c.Overlaps (p, own.size);
				float top = c.transform.position.y + c.size.y / 2;
				if (overlaps && !c.isTrigger && bottom >= top - 0.01f)
				{
					transform.position = new Vector3 (p.x, top + own.size.y / 2, p.z);
					velocity.y = Math.Max (0, velocity.y);
				}
				else if (overlaps && c.isTrigger && inside.Add (c))
				{
					Host.SendAll (c.gameObject, "OnTriggerEnter2D", own);
					Host.SendAll (gameObject, "OnTriggerEnter2D", c);
				}
				else if (!overlaps)
					inside.Remove (c);
			}
		}
	}

	public static class Physics2D
	{
		public static Collider2D[] OverlapCircleAll (Vector2 point, float radius)
		{
			return Host.All<Collider2D> ().Where (c => c.Overlaps (point, new Vector2 (2 * radius, 2 * radius))).ToArray ();
		}
	}
}

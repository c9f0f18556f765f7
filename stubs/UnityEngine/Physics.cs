// Stand-in for UnityEngine's physics: colliders at their transforms, rigidbodies, Physics.Raycast
// that hits the nearest collider on the ray, and a plain step each frame (velocity moves a rigidbody,
// angular velocity turns it, and its colliders report OnCollisionEnter/Exit as overlaps begin and end).
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Colliders, rigidbodies, the per-frame step and raycasts, much simpler than Unity's physics
	/// engine; the comments below note the departures that scripts can notice.
	/// </summary>
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody> (); } }
		/// <summary>The world-space box around the collider.</summary>
		public virtual Bounds bounds { get { return new Bounds (transform.position, Vector3.zero); } }
		/// <summary>Distance along the ray to the surface, or a negative number for a miss.</summary>
		internal virtual float Intersect (Ray ray) { return -1f; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		public override Bounds bounds {
			get {
				var b = new Bounds (transform.TransformPoint (center), Vector3.zero);
				for (int i = 0; i < 8; i++)
					b.Encapsulate (transform.TransformPoint (center + Vector3.Scale (size / 2f, new Vector3 ((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1))));
				return b;
			}
		}
		/// <summary>
		/// A ray that starts inside the box hits at its exit point here; Unity's raycasts do not
		/// detect a collider that contains the ray's origin.
		/// </summary>
		internal override float Intersect (Ray ray)
		{
			Matrix4x4 toLocal = transform.worldToLocalMatrix;
			Vector3 o = toLocal.MultiplyPoint3x4 (ray.origin) - center, d = toLocal.MultiplyVector (ray.direction);
			float tMin = float.NegativeInfinity, tMax = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float h = size [i] / 2f;
				if (Mathf.Abs (d [i]) < 1e-9f) { if (o [i] < -h || o [i] > h) return -1f; continue; }
				float t1 = (-h - o [i]) / d [i], t2 = (h - o [i]) / d [i];
				tMin = Mathf.Max (tMin, Mathf.Min (t1, t2));
				tMax = Mathf.Min (tMax, Mathf.Max (t1, t2));
			}
			if (tMax < Mathf.Max (tMin, 0f)) return -1f;
			Vector3 local = o + d * (tMin >= 0f ? tMin : tMax) + center;
			return Vector3.Distance (ray.origin, transform.TransformPoint (local));
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		float WorldRadius { get { Vector3 s = transform.lossyScale; return radius * Mathf.Max (Mathf.Abs (s.x), Mathf.Max (Mathf.Abs (s.y), Mathf.Abs (s.z))); } }
		public override Bounds bounds { get { return new Bounds (transform.TransformPoint (center), Vector3.one * 2f * WorldRadius); } }
		internal override float Intersect (Ray ray)
		{
			float r = WorldRadius;
			Vector3 oc = ray.origin - transform.TransformPoint (center);
			float b = Vector3.Dot (oc, ray.direction), c = oc.sqrMagnitude - r * r, disc = b * b - c;
			if (disc < 0f) return -1f;
			float t = -b - Mathf.Sqrt (disc);
			if (t < 0f) t = -b + Mathf.Sqrt (disc);
			return t;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float mass { get; set; } = 1f;
		/// <summary>
		/// Stored only: Simulate applies no drag to velocity, unlike Unity.
		/// </summary>
		public float drag { get; set; }
		public bool isKinematic { get; set; }
		/// <summary>Kept as set; the step applies no gravity.</summary>
		public bool useGravity { get; set; } = true;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public float angularDrag { get; set; } = 0.05f;
		public Vector3 centerOfMass { get; set; }
		public void WakeUp () { sleeping = false; }
		public void Sleep () { sleeping = true; velocity = angularVelocity = Vector3.zero; }
		bool sleeping;

		/// <summary>The change of velocity one physics step of this force makes.</summary>
		Vector3 Change (Vector3 force, ForceMode mode)
		{
			switch (mode) {
			case ForceMode.Acceleration: return force * Time.fixedDeltaTime;
			case ForceMode.Impulse: return force / mass;
			case ForceMode.VelocityChange: return force;
			default: return force / mass * Time.fixedDeltaTime;
			}
		}
		/// <summary>
		/// The whole step's velocity change is applied at once here, whereas Unity accumulates a
		/// Force and applies it during the next physics step.
		/// </summary>
		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force)
		{
			if (isKinematic) return;
			velocity += Change (force, mode);
			sleeping = false;
		}
		public void AddTorque (Vector3 torque, ForceMode mode = ForceMode.Force)
		{
			if (isKinematic) return;
			angularVelocity += Change (torque, mode);
			sleeping = false;
		}
	}

	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public float distance { get; internal set; }
		public Vector3 point { get; internal set; }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = -5;
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();
		/// <summary>Every rigidbody made (GameObject.AddInternal), so that a frame without one costs nothing.</summary>
		internal static readonly List<Rigidbody> bodies = new List<Rigidbody> ();

		/// <summary>One step, run by the frame driver before Update: each active rigidbody that is not
		/// kinematic moves by its velocity and turns by its angular velocity; then a collider of a rigidbody
		/// that begins or stops overlapping (by bounds) another collider sends OnCollisionEnter or
		/// OnCollisionExit to both objects, each told of the other collider.</summary>
		internal static void Simulate (float dt)
		{
			// isTrigger is not checked, so trigger colliders raise OnCollisionEnter/Exit here, and
			// OnCollisionStay is never sent; Unity sends OnTriggerEnter/Exit for triggers and
			// OnCollisionStay while contact lasts.
			bodies.RemoveAll (rb => rb.destroyed);
			if (!bodies.Any (rb => rb.gameObject.activeInHierarchy) && touching.Count == 0) return;
			List<GameObject> active = Engine.AllObjects ().Where (g => g.activeInHierarchy).ToList ();
			var inScene = new HashSet<GameObject> (active);
			foreach (Rigidbody rb in bodies) {
				if (rb.isKinematic || !inScene.Contains (rb.gameObject)) continue;
				rb.transform.position += rb.velocity * dt;
				Vector3 w = rb.angularVelocity;
				if (w != Vector3.zero) rb.transform.rotation = Quaternion.AngleAxis (w.magnitude * dt * Mathf.Rad2Deg, w.normalized) * rb.transform.rotation;
			}
			List<Collider> colliders = active.SelectMany (g => g.GetComponents<Collider> ()).Where (c => c.enabled).ToList ();
			var now = new HashSet<(Collider, Collider)> ();
			foreach (Collider a in colliders) {
				Rigidbody body = a.attachedRigidbody;
				if (body == null) continue;
				foreach (Collider b in colliders) {
					Rigidbody other = b.attachedRigidbody;
					if (other == body || (other != null && b.id < a.id) || !a.bounds.Intersects (b.bounds)) continue;
					now.Add ((a, b));
				}
			}
			foreach (var pair in now.Where (p => !touching.Contains (p)).ToList ()) Report ("OnCollisionEnter", pair.Item1, pair.Item2);
			foreach (var pair in touching.Where (p => !now.Contains (p)).ToList ()) Report ("OnCollisionExit", pair.Item1, pair.Item2);
			touching.Clear ();
			touching.UnionWith (now);
		}

		static void Report (string message, Collider a, Collider b)
		{
			if (a.destroyed || b.destroyed) return;
			Vector3 va = a.attachedRigidbody == null ? Vector3.zero : a.attachedRigidbody.velocity;
			Vector3 vb = b.attachedRigidbody == null ? Vector3.zero : b.attachedRigidbody.velocity;
			a.gameObject.SendMessage (message, new Collision (b, vb - va), SendMessageOptions.DontRequireReceiver);
			b.gameObject.SendMessage (message, new Collision (a, va - vb), SendMessageOptions.DontRequireReceiver);
		}

		/// <summary>
		/// Hits come back sorted nearest first here, while Unity's RaycastAll gives them in no set
		/// order.
		/// </summary>
		public static RaycastHit[] RaycastAll (Ray ray, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			var hits = new List<RaycastHit> ();
			foreach (GameObject go in Engine.AllObjects ()) {
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				foreach (Collider c in go.GetComponents<Collider> ()) {
					if (!c.enabled) continue;
					float t = c.Intersect (ray);
					if (t >= 0f && t <= distance) hits.Add (new RaycastHit { collider = c, distance = t, point = ray.GetPoint (t) });
				}
			}
			return hits.OrderBy (h => h.distance).ToArray ();
		}
		public static RaycastHit[] RaycastAll (Vector3 origin, Vector3 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return RaycastAll (new Ray (origin, direction), distance, layerMask);
		}
		public static bool Raycast (Ray ray, out RaycastHit hit, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			RaycastHit[] all = RaycastAll (ray, distance, layerMask);
			hit = all.FirstOrDefault ();
			return all.Length > 0;
		}
		public static bool Raycast (Ray ray, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return RaycastAll (ray, distance, layerMask).Length > 0;
		}
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast (new Ray (origin, direction), out hit, distance, layerMask);
		}
		public static bool Raycast (Vector3 origin, Vector3 direction, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast (new Ray (origin, direction), distance, layerMask);
		}
	}
}

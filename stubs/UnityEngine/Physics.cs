// Stand-in for UnityEngine's physics: colliders at their transforms, rigidbodies, and Physics.Raycast
// that hits the nearest collider on the ray.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody> (); } }
		/// <summary>Distance along the ray to the surface, or a negative number for a miss.</summary>
		internal virtual float Intersect (Ray ray) { return -1f; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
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
		internal override float Intersect (Ray ray)
		{
			Vector3 s = transform.lossyScale;
			float r = radius * Mathf.Max (Mathf.Abs (s.x), Mathf.Max (Mathf.Abs (s.y), Mathf.Abs (s.z)));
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
		public float drag { get; set; }
		public bool isKinematic { get; set; }
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public float angularDrag { get; set; } = 0.05f;
		public Vector3 centerOfMass { get; set; }
		public void WakeUp () { sleeping = false; }
		public void Sleep () { sleeping = true; velocity = angularVelocity = Vector3.zero; }
		bool sleeping;

		/// <summary>The change of velocity one physics step of this force makes (no simulation moves the body).</summary>
		Vector3 Change (Vector3 force, ForceMode mode)
		{
			switch (mode) {
			case ForceMode.Acceleration: return force * Time.fixedDeltaTime;
			case ForceMode.Impulse: return force / mass;
			case ForceMode.VelocityChange: return force;
			default: return force / mass * Time.fixedDeltaTime;
			}
		}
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

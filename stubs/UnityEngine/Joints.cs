// Stand-in for UnityEngine's Joint, SpringJoint and Collision: the settings a joint holds (its
// connected body, anchor and spring), and what OnCollisionEnter/Exit receive about the other collider.
// A joint pulls nothing; collisions come from the physics step (Physics.cs).
namespace UnityEngine
{
	[RequireComponent (typeof (Rigidbody))]
	public class Joint : Component
	{
		public Rigidbody connectedBody { get; set; }
		public Vector3 anchor { get; set; }
		public Vector3 axis { get; set; } = Vector3.right;
	}

	public class SpringJoint : Joint
	{
		public float spring { get; set; } = 10f;
		public float damper { get; set; } = 0.2f;
		public float maxDistance { get; set; }
	}

	public class Collision
	{
		/// <summary>A contact with the other collider, as the host reports it.</summary>
		public Collision (Collider collider, Vector3 relativeVelocity)
		{
			this.collider = collider;
			this.relativeVelocity = relativeVelocity;
		}
		public Collider collider { get; private set; }
		public Vector3 relativeVelocity { get; private set; }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public GameObject gameObject { get { return collider == null ? null : collider.gameObject; } }
	}
}

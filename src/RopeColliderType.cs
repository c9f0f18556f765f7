/*
 * Rope collider shape choice: DEFAULT first, then Sphere or Capsule.
 */
using UnityEngine;

public enum RopeColliderType
{
	DEFAULT, Sphere, Capsule
}

/*
 * Each frame turns this object to face the target, drawing a blue line and a cyan unit ray toward
 * it.
 */
using UnityEngine;

public class RotationTest : MonoBehaviour 
{
	public Transform target;

	void Update () 
	{
		Debug.DrawLine(target.position, transform.position, Color.blue);
		Debug.DrawRay(transform.position, (target.position - transform.position).normalized, Color.cyan);

		Quaternion rotation = transform.rotation;
		rotation.SetLookRotation(target.position - transform.position);
		transform.rotation = rotation;
	}
}

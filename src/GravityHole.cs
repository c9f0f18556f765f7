/*
 * Pushes or pulls rigidbodies touching this object. A collision puts the other collider's
 * transform in the repel list if it is tagged "repel", and in the attract list otherwise; the
 * matching exit removes it, and Update applies a force to every listed body each frame.
 */
using UnityEngine;
using System.Collections.Generic;

public class GravityHole : MonoBehaviour
{

	public float radius;
	private List<Transform> gravityPool = new List<Transform>();
	private List<Transform> attractGravityPool = new List<Transform>();
	private List<Transform> repelGravityPool = new List<Transform>();

	void Start () 
	{
	
	}

	void Update ()
	{
		foreach(Transform t in attractGravityPool)
		{
			// The force is 20 times the offset toward this object, so a body 2 units away gets a
			// force of 40.
			t.rigidbody.AddForce((transform.position - t.position) * 20);
		}

		foreach(Transform t in repelGravityPool)
		{
			t.rigidbody.AddForce((transform.position - t.position) * -20);
		}

	}

	void OnCollisionEnter (Collision collision)
	{
		Debug.Log("Collided with: " + collision.collider.name);
		if (collision.gameObject.tag == "repel")
		{
			repelGravityPool.Add(collision.collider.transform);
		}
		else
		{
			attractGravityPool.Add(collision.collider.transform);
		}
	}
	
	void OnCollisionExit (Collision collision)
	{
		Debug.Log("Not collided anymore with: " + collision.collider.name);
		if (collision.gameObject.tag == "repel")
		{
			repelGravityPool.Remove(collision.collider.transform);
		}
		else
		{
			attractGravityPool.Remove(collision.collider.transform);
		}
	}
}

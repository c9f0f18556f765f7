/*
 * Rolls the cube a quarter turn over one of its bottom edges while W, A, S or D is held, by
 * parenting it to a pivot object on that edge and rotating the pivot. A click spins it 90 degrees
 * about the vertical axis with an NGUI tween instead. The rotating and turning flags stop a new
 * move from starting before the current one ends.
 */
using System.Collections;
using UnityEngine;

public class CubeControl : MonoBehaviour
{
	private Transform rotator;
	private bool rotating;
	private bool turning;
	public float speed = 1f;
	public float halfCubeSize = 0.5f;
	public Vector3 m_Transform;
	void Start()
	{
		// The pivot is created once and reused by every roll.
		rotator = new GameObject("Rotator").transform;
		m_Transform = transform.position;
	}

	private IEnumerator RotateCube(Vector3 refPoint, Vector3 rotationAxis)
	{
		// The pivot's rotation is reset before the cube is parented, so the absolute AngleAxis
		// values below start from the cube's current pose.
		rotator.localRotation = Quaternion.identity;
		// For D with half size 0.5, the pivot sits at centre + (0.5, -0.5, 0), on the bottom right
		// edge.
		rotator.position = transform.position - Vector3.up * halfCubeSize + refPoint;
		transform.parent = rotator;
		float angle = 0f;
		while (angle < 90f)
		{
			// At speed 1 this adds 90 degrees per second, so a roll takes about one second; Min
			// clamps the last frame to exactly 90.
			angle += Time.deltaTime * 90f * speed;
			rotator.rotation = Quaternion.AngleAxis(Mathf.Min(angle, 90f), rotationAxis);
			yield return null;
		}
		// Unparenting leaves the cube at its rolled pose, and clearing the flag lets Update accept
		// the next key.
		transform.parent = null;
		rotating = false;
	}

	void OnClick()
	{
		if (!turning)
		{
			turning = true;
			TweenRotation tweenRotation = TweenRotation.Begin(base.gameObject, 0.2f,
                Quaternion.AngleAxis(90f, Vector3.up) * base.gameObject.transform.rotation);

			tweenRotation.method = UITweener.Method.EaseInOut;
			tweenRotation.onFinished = new UITweener.OnFinished(this.OnTurnFinished);
		}
	}

	private void OnTurnFinished(UITweener tween)
	{
		turning = false;
	}
	
	void OnDrag(Vector2 v) {}

	void Update()
	{
		if (!rotating)
		{
			if (Input.GetKey(KeyCode.D))
			{
				rotating = true;
				StartCoroutine(RotateCube(Vector3.right * halfCubeSize, -Vector3.forward));
			}
			else if (Input.GetKey(KeyCode.A))
			{
				rotating = true;
				StartCoroutine(RotateCube(-Vector3.right * halfCubeSize, Vector3.forward));
			}
			else if (Input.GetKey(KeyCode.W))
			{
				rotating = true;
				StartCoroutine(RotateCube(Vector3.forward * halfCubeSize, Vector3.right));
			}
			else if (Input.GetKey(KeyCode.S))
			{
				rotating = true;
				StartCoroutine(RotateCube(-Vector3.forward * halfCubeSize, -Vector3.right));
			}
		}
	}

	void OnTriggerEnter(Collider col)
	{
		Debug.Log("OnTriggerEnter");
	}
}

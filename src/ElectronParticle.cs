/*
 * While orbit is set, rotates the object each frame about its local rotAxis by three times the
 * frame time.
 */
using UnityEngine;
using Vectrosity;

public class ElectronParticle : MonoBehaviour
{
	public string Name {get; set;}

	Transform _transform;

	float angle;
	public Vector3 rotAxis;

	VectorLine line;
	public Material lineMat;
	public bool orbit = true;
	Vector3[] points = new Vector3[64];

	void Start()
	{
		_transform = transform;
	}

	void Update()
	{

		if (orbit)
		{
			angle = 3f * Time.deltaTime;
			_transform.RotateAroundLocal(rotAxis, angle);
		}
	}
}

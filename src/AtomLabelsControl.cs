/*
 * Each frame moves a label to the target's screen-space point from the camera.
 */
using UnityEngine;

public class AtomLabelsControl : MonoBehaviour 
{
	public Camera cam;
	public Transform t;
	public UILabel l;

	void Start () 
	{
	
	}

	void Update () 
	{
		Vector3 v3 = cam.WorldToScreenPoint(t.position);
		l.transform.localPosition = v3;
	}
}

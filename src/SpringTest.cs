/*
 * Draws four Vectrosity lines from root to the first four kids and keeps them attached while
 * pushing a rigidbody. Start builds each line over a two-point array and draws once; Update
 * applies force and torque, then rewrites the endpoints and redraws.
 */
using UnityEngine;
using Vectrosity;

public class SpringTest : MonoBehaviour 
{
	public Transform root;
	/// <summary>
	/// Needs at least four entries, since Start and Update index 0 to 3.
	/// </summary>
	public Transform[] kids;
	public Material lineMat;

	VectorLine v1, v2, v3, v4;
	Vector3[] v1Points = new Vector3[2];
	Vector3[] v2Points = new Vector3[2];
	Vector3[] v3Points = new Vector3[2];
	Vector3[] v4Points = new Vector3[2];

	public Rigidbody rb;

	void Start () 
	{
		v1 = new VectorLine("H1-O", v1Points, lineMat, 1f);
		v2 = new VectorLine("H2-O", v2Points, lineMat, 1f);
		v3 = new VectorLine("H3-O", v3Points, lineMat, 1f);
		v4 = new VectorLine("H4-O", v4Points, lineMat, 1f);

		v1.points3[0] = root.position;
		v1.points3[1] = kids[0].position;
		
		v2.points3[0] = root.position;
		v2.points3[1] = kids[1].position;
		
		v3.points3[0] = root.position;
		v3.points3[1] = kids[2].position;
		
		v4.points3[0] = root.position;
		v4.points3[1] = kids[3].position;

		v1.Draw3D();
		v2.Draw3D();
		v3.Draw3D();
		v4.Draw3D();
	}

	void Update () 
	{
		// At 60 fps this adds about 0.17 units of force along x per frame.
		rb.AddForce(new Vector3(10 * Time.deltaTime, 0 , 0));

		rb.AddTorque(new Vector3(10 * Time.deltaTime, 0 , 0));

		v1.points3[0] = root.position;
		v1.points3[1] = kids[0].position;
		
		v2.points3[0] = root.position;
		v2.points3[1] = kids[1].position;
		
		v3.points3[0] = root.position;
		v3.points3[1] = kids[2].position;
		
		v4.points3[0] = root.position;
		v4.points3[1] = kids[3].position;

		v1.Draw3D();
		v2.Draw3D();
		v3.Draw3D();
		v4.Draw3D();
	}


}

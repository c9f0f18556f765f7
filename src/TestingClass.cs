using UnityEngine;

/// <summary>
/// Holds inspector test fields and pins its position to someVec3.
/// </summary>
public class TestingClass : MonoBehaviour {

 	public float someFloat;
	public int someInt;
	public Rect someRect;
	public Vector2 someVec2;
	public GameObject someGameObject;
	public Transform someTransform;
	public Vector3 someVec3 = Vector3.zero;
	public GameObject[] gameobjects;

	// Use this for initialization
	void Start () {
	
	}
	
	public void SetPosition(Vector3 pos) {
		transform.position = pos;
	}
	
	// Update is called once per frame
	void Update () {
		// Overwrites the position every frame, so a SetPosition call lasts at most until the next
		// Update.
		transform.position = someVec3;
	}
}

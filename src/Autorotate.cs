using UnityEngine;

/// <summary>
/// Spins around Y by rotateSpeed*2 degrees each frame, so the speed depends on frame rate.
/// </summary>
public class Autorotate : MonoBehaviour {
	public float rotateSpeed;
	public TextAsset file;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(new Vector3(0,rotateSpeed*2,0));
	}
}

using UnityEngine;

/// <summary>
/// Empty lesson control; Start and Update do nothing.
/// </summary>
public class PTELessonControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

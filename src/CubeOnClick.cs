/*
 * Logs a message when the object receives a click.
 */
using UnityEngine;

public class CubeOnClick : MonoBehaviour {

	void OnClick () {
		Debug.Log ("CLICKED!");	
	}
}

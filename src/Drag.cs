/*
 * Logs a message on each drag event and each click event.
 */
using UnityEngine;

public class Drag : MonoBehaviour {

	void OnDrag () {
		Debug.Log("Drag!");
	}
	
	void OnClick(){
		Debug.Log("OnClick!");
	}
}

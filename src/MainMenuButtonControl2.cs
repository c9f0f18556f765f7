/*
 * Finds the data UI control at start. Each click flips a local toggle flag and logs.
 */
using UnityEngine;

public class MainMenuButtonControl2 : MonoBehaviour {

	DataUIControl dataUIControl;

	bool toggle = false;
	
	// Use this for initialization
	void Start () {
		dataUIControl = GameObject.Find("DataUIControl").GetComponent<DataUIControl>();
	}
	
	void OnClick () {
	toggle = !toggle;
	Debug.Log ("SwithcDataUI");
	}
}

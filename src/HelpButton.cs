using UnityEngine;

/// <summary>
/// Help button that for now only logs a click.
/// </summary>
public class HelpButton : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick () {
		Debug.Log ("HELP");
	}
}

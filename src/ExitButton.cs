/*
 * Each click toggles the 3D exit dialog: an open dialog closes and a closed one opens.
 */
using UnityEngine;

public class ExitButton : MonoBehaviour {
	
	public ExitDialog3DControl	exitDialog3D;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick () {
		if (exitDialog3D.Active) {
			exitDialog3D.Deactivate ();
		} else {
			exitDialog3D.Activate ();
		}
	}
}

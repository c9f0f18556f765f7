/*
 * Finds the PSE object at start, and on click asks its control to restore the state held in its
 * restoreState field.
 */
using UnityEngine;

public class GameMenuButton : MonoBehaviour {

	PSEControl PSE;

	// Use this for initialization
	void Start () {
		PSE = GameObject.Find("PSE").GetComponent<PSEControl>();
	}
	
	void OnClick () {
        PSE.RestoreState(PSE.restoreState);
	}
}

/*
 * Finds the PSE object at start and sets its state to MASS on each click.
 */
using UnityEngine;

public class MainMenuButtonControl : MonoBehaviour {

	PSEControl PSE;

	// Use this for initialization
	void Start () {
		PSE = GameObject.Find("PSE").GetComponent<PSEControl>();
	}
	
	void OnClick () {
		PSE.SetState(PSEState.MASS);		
	}
}

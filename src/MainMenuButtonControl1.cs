/*
 * Finds the PSE object at start and sets its state to DEFAULT on each click.
 */
using UnityEngine;

public class MainMenuButtonControl1 : MonoBehaviour {

	PSEControl PSE;

	// Use this for initialization
	void Start () {
		PSE = GameObject.Find("PSE").GetComponent<PSEControl>();
	}
	
	void OnClick () {
		PSE.SetState(PSEState.DEFAULT);
	}
}

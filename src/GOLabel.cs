/*
 * Logs the clicked object's name each time the linked button is clicked while this component is
 * enabled.
 */
using UnityEngine;

public class GOLabel : MonoBehaviour
{
	
	public GameObject buttton;
	

	void OnEnable () {
		UIEventListener.Get(buttton).onClick += OnButtonClick;
	}
	
	void OnDisable () {
		UIEventListener.Get(buttton).onClick -= OnButtonClick;
	}

	void OnButtonClick(GameObject go) {
		Debug.Log ("Name: " + go.name);
	}
	
}

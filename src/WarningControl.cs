/*
 * Logs a message each time this component is enabled and each time it is disabled.
 */
using UnityEngine;

public class WarningControl : MonoBehaviour 
{
	void OnEnable ()
	{
		Debug.Log ("Enabled!");
	}

	void OnDisable ()
	{
		Debug.Log ("Disabled");
	}

	void Start () 
	{
	}
}

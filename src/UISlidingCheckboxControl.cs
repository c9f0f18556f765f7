/*
 * Clicking either the button or the background slides the knob over 0.1 seconds, to x -20 when it
 * was on and to x 20 when it was off. Start sets the flag to on without moving the knob.
 */
using UnityEngine;

public class UISlidingCheckboxControl : MonoBehaviour
{


	public GameObject Button;
	public GameObject Sliding;
	public GameObject Background;
	
	bool On = true;
	Vector3 OnPosition = new Vector3(20f,0f,0f);
	Vector3 OffPosition = new Vector3(-20f,0f,0f);
	
	void OnEnable ()
	{
		UIEventListener.Get(Button).onClick += OnCheckboxClick;
		UIEventListener.Get(Background).onClick += OnCheckboxClick;
	}

	void OnDisable ()
	{
		UIEventListener.Get(Button).onClick -= OnCheckboxClick;
		UIEventListener.Get(Background).onClick -= OnCheckboxClick;
	}

	// Use this for initialization
	void Start ()
	{
		On = true;
	}
	
	void OnCheckboxClick(GameObject go)
	{
		if(On)
		{
			TweenPosition.Begin(Sliding, 0.1f, OffPosition);
			On = false;
			
		}
		else
		{
			TweenPosition.Begin(Sliding, 0.1f, OnPosition);
			On = true;
		}
	}
}

/*
 * Wires the Next and Prev buttons, whose clicks only log, and holds the current lesson state and a
 * chapter state lookup that Init supplies.
 */
using UnityEngine;
using System.Collections.Generic;

public class LessonNavigatorControl : MonoBehaviour {

	public GameObject Next;
	public GameObject Prev;

	string currentState;
	Dictionary<string, string> stateLookup = new Dictionary<string, string>();
	string msg;

	void OnEnable ()
	{
		// Handlers are added on enable and removed on disable, so enabling the object again does
		// not stack duplicate subscriptions.
		UIEventListener.Get(Prev).onClick += OnPrevClick;
		UIEventListener.Get(Next).onClick += OnNextClick;
	}

	void OnDisable ()
	{
		// These checks skip the removal when a button has already been destroyed.
		if (Prev) {
			UIEventListener.Get(Prev).onClick -= OnPrevClick;
		}
		if (Next) {
			UIEventListener.Get(Next).onClick -= OnNextClick;
		}
	}

	void Start () {
	}

	void OnPrevClick(GameObject go)
	{
		Debug.Log("Prev clicked!");
	}

	void OnNextClick(GameObject go)
	{
		Debug.Log("Next clicked!");
	}

	public void Init(string initState, Dictionary<string, string> chapterStatesLookup)
	{
		currentState = initState;
		// Keeps the caller's dictionary itself rather than a copy, so later changes the caller
		// makes are seen here.
		stateLookup = chapterStatesLookup;
	}
}

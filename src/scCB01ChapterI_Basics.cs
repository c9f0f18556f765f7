/*
 * Chapter controller holding serialized chapter entries, the current entry and a lesson navigator.
 * ChangeState only logs for the Description and Dimensions cases and ignores any other value.
 */
using UnityEngine;
using System;

[Serializable]
public class scCB01ChapterI_Basics : Controller
{
	[SerializeField]
	public ChapterCB01[] states;

	[SerializeField]
	public ChapterCB01 currentState;

	private SKStateMachine<scCB01ChapterI_Basics> _machine;

	public LessonNavigatorControl navControl;

	public scCB01ChapterI_Basics () : base()
	{}

	void OnEnable ()
	{

	}

	void OnDisable ()
	{

	}

	void Start ()
	{

	}

	public void ChangeState (ChapterCB01State state)
	{
		switch (state) {
		case ChapterCB01State.Description:
			Debug.Log ("Description");
			break;
		case ChapterCB01State.Dimensions:
			Debug.Log ("Dimensions");
			break;
		default:
			break;
		}
	}
}

/*
 * Main menu driven by a rotation tween that plays forward on start. Each button's name carries its
 * action after a '$'. PSE and Flash Cards play the tween backward and load the chosen scene once
 * OnTweenFinished runs; Quiz and Lessons only log.
 */
using UnityEngine;

public class MainMenu3DControl : MonoBehaviour 
{
	public enum MainMenuState
	{
		VISIBLE,
		HIDDEN
	}
	public MainMenuState state = MainMenuState.HIDDEN;
	public GameObject MainMenu3DUI;
	public TweenRotation rot;
	public GameObject[] buttons;
	private bool startLevelLoad;
	private string levelToLoad;
	
	void Awake ()
	{
		
	}

	void Start ()
	{
		rot.Play (true);
		foreach (GameObject go in buttons)
		{
			// Every button shares one handler, and the handler tells them apart by name.
			UIEventListener.Get (go).onClick += OnClick;
		}
	}

	void OnClick (GameObject go)
	{
		string menuItem = GetButtonName (go.name);
		switch (menuItem)
		{
		case "PSE":
			StartLoadingSequence ("pse");
			break;
		case "Flash Cards":
			StartLoadingSequence ("flash cards");
			break;
		case "Quiz":
			Debug.Log ("Load Quiz");
			break;
		case "Lessons":
			Debug.Log ("Load Lessons");
			break;
		}
	}

	#region  Show/Hide
	public void ShowMenu ()
	{
		
	}

	public void HideMenu ()
	{
		
	}
	#endregion

	private string GetButtonName (string buttonName)
	{
		// Splits on '$' and takes the second part, so "Btn$PSE" gives "PSE"; a name without '$'
		// throws.
		string[] nameSplit = buttonName.Split ("$"[0]);
		return nameSplit[1];
	}

	void StartLoadingSequence (string level)
	{
		levelToLoad = level;
		startLevelLoad = true;
		rot.Play (false);
	}

	void OnTweenFinished ()
	{
		// The flag is set only by StartLoadingSequence, so a finish after the opening forward play
		// loads nothing.
		if (startLevelLoad)
		{
			Application.LoadLevel (levelToLoad);
		}
	}
}

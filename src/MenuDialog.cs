/*
 * Toggles an in-scene menu dialog with a rotation tween. The menu button plays the tween forward
 * or backward according to state, and OnTweenFinished flips the state and deactivates the dialog
 * after a hide. Choosing "Menu" plays the tween backward and loads the "menu" scene when it
 * finishes.
 */
using UnityEngine;

public class MenuDialog : MonoBehaviour 
{
	public enum MenuDialogState
	{
		VISIBLE,
		HIDDEN
	}
	/// <summary>
	/// Changes only in OnTweenFinished, so while a tween is running it still holds the old value.
	/// </summary>
	public MenuDialogState state = MenuDialogState.HIDDEN;
	public GameObject menuDialog, 
					  showMenuButton;
	public GameObject[] menuButtons;
	public TweenRotation rot;
	private string levelToLoad;
	private bool loadScene;
	
	void Start ()
	{
		UIEventListener.Get(showMenuButton).onClick += OnMenuButtonClick;
		foreach (GameObject go in menuButtons)
		{
			UIEventListener.Get (go).onClick += OnDialogMenuButtonClick;
		}
	}

	void OnDialogMenuButtonClick (GameObject go)
	{
		string menuItem = GetButtonName (go.name);
		switch (menuItem)
		{
		case "Menu":
			StartLoadingSequence ("menu");
			break;
		case "Cancel":
			// Cancel reuses the toggle, so it hides the dialog the same way the menu button does.
			OnMenuButtonClick (go);
			break;
		}
	}

	void OnMenuButtonClick (GameObject go)
	{
		if (state == MenuDialogState.VISIBLE)
		{
			rot.Play (false);
		}
		else if (state == MenuDialogState.HIDDEN)
		{
			// The dialog is activated before the forward play; it is deactivated again only in
			// OnTweenFinished after a hide.
			NGUITools.SetActive (menuDialog, true);
			rot.Play (true);
		}
	}

	private string GetButtonName (string buttonName)
	{
		string[] nameSplit = buttonName.Split ("$"[0]);
		return nameSplit[1];
	}
	void OnTweenFinished ()
	{
		if (state == MenuDialogState.VISIBLE)
		{
			state = MenuDialogState.HIDDEN;
			NGUITools.SetActive (menuDialog, false);
		}
		else if (state == MenuDialogState.HIDDEN)
		{
			state = MenuDialogState.VISIBLE;
		}
		if (loadScene)
		{
			Application.LoadLevel (levelToLoad);
		}
	}
	void StartLoadingSequence (string level)
	{
		levelToLoad = level;
		loadScene = true;
		rot.Play (false);
	}
}

/*
 * Drives the periodic-table scene through a state machine. It starts in the init state, the menu
 * button returns there, and the "PSE" menu item switches to the table state. Menu item names carry
 * their action after a '$'; the other items only log.
 */
using UnityEngine;

public class PSESceneControl : MonoBehaviour 
{
	public GameObject[] menuButtons;
	public MainMenu3DControl mainMenuControl;
	public GameObject menuButton;
	public DataUIControl dataUIControl;
	public PSEElementInfoControl pseElementInfoControl;
	public PSEControl pseControl;
	public GameObject PSELabels;
	public GameObject PSETypes;
	private SKStateMachine<PSESceneControl> _machine;
	
	void Start ()
	{
		// This component is the context that the states reach through _machine.context, so the
		// control and object references must be assigned in the inspector.
		_machine = new SKStateMachine <PSESceneControl>(this, new InitPseSceneState ());
		foreach (GameObject go in menuButtons)
		{
			UIEventListener.Get (go).onClick += OnMenuItemClick;
		}
		UIEventListener.Get (menuButton).onClick += OnMenuButtonClick;
	}

	void OnMenuButtonClick (GameObject go)
	{
		Debug.Log ("OnMenuButton Click");
		_machine.changeState <InitPseSceneState>();
	}
	
	void OnMenuItemClick (GameObject go)
	{
		string name = GetButtonName (go.name);
		Debug.Log ("Name: "+name);
		// Name is the part after '$', so an item named "Item$Quiz" matches "Quiz".
		switch (name)
		{
		case "PSE":
			_machine.changeState<TablePseSceneState> ();
			break;
		case "Flash Cards":
			Debug.Log ("Activate Flash Cards");
			break;
		case "Quiz":
			Debug.Log ("Activate Quiz");
			break;
		case "Lessons":
			Debug.Log ("Activate Lessons");
			break;
		}
	}

	string GetButtonName (string s)
	{
		string[] nameSplit = s.Split ("$"[0]);
		string menuButtonAction = nameSplit[1];
		return menuButtonAction;
	}
}

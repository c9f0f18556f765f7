/*
 * Top-level controller of the CB01 scene. It collects the buttons under menuSelectionRoot, indexes
 * MenuPrefabs by name and starts its machine in the menu state. A button whose name carries Basics
 * after a bar moves the machine to CB01_BasicsState, and the spawned view calls SwitchToMainMenu
 * to come back.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SceneControllerCB01 : Controller {

	public GameObject menuSelectionRoot;
	public GameObject MenuSceneElementCardPrefab;
	public GameObject[] MenuPrefabs;
	private UIButton[] menuSelectionItems;
	public Dictionary<string, GameObject> lookupMenuPrefabs = new Dictionary<string, GameObject>();
	public GameObject menuButton;
	private SKStateMachine<SceneControllerCB01> _machine;

	void Awake()
	{
		// Collected in Awake because Unity runs Awake before OnEnable, and OnEnable subscribes to
		// these buttons.
		menuSelectionItems = menuSelectionRoot.GetComponentsInChildren<UIButton>();
	}

	void OnEnable ()
	{
		foreach (var btn in menuSelectionItems)
		{
			if (btn)
			{
				UIEventListener.Get(btn.gameObject).onClick += OnSelectionMenuButtonClick;
			}
		}
	}

	void OnDisable ()
	{
		foreach (var btn in menuSelectionItems)
		{
			if (btn)
			{
				UIEventListener.Get(btn.gameObject).onClick -= OnSelectionMenuButtonClick;
			}
		}
	}
	
	void Start()
	{
		foreach(var item in MenuPrefabs)
		{
			if (item)
			{
				Debug.Log ("name: " + item.name);
				// Add throws if two prefabs share a name.
				lookupMenuPrefabs.Add(item.name, item);
			}
		}

		_machine = new SKStateMachine<SceneControllerCB01> (this, new CB01_InitState ());

	}

	void OnSelectionMenuButtonClick (GameObject go)
	{
		Debug.Log ("Clicked: " + GetName(go.name));
		var candidate = GetName (go.name);
		switch(candidate)
		{
		case "Basics":
			{
				_machine.changeState<CB01_BasicsState>();
			}
			break;
		}
	}

	string GetName (string name)
	{
		var prefabName = "N/A";
		// Splits on the bar character. For example, Item|Basics gives Basics, while a name with no
		// bar, or nothing after it, gives N/A.
		var parts = name.Split("|"[0]);

		if (parts.Length > 1 && !String.IsNullOrEmpty(parts[1]))
		{
			prefabName = parts[1];
		}

		return prefabName;
	}

	public void SwitchToMainMenu ()
	{
		_machine.changeState<CB01_InitState> ();

	}

	static Dictionary<string, int> io;

}

/// <summary>
/// Element panel control. Re-written date: 20130410.
/// </summary>
using UnityEngine;
using System.Collections.Generic;

public class ElementPanelControl : MonoBehaviour
{
	/// <summary>
	/// Global variable indicating whether ElementPanel, basically all UI elements are currently visible on screen.
	/// </summary>
	public bool isVisible = false;

	/// <summary>
	/// TweenScale of the panel.
	/// </summary>
	public TweenScale ts;

	/// <summary>
	/// The element panel UI.
	/// </summary>
	public GameObject ElementPanelUI;

	/// <summary>
	/// The close button.
	/// </summary>
	public GameObject CloseButton;
	
	/// <summary>
	/// The nav previous.
	/// </summary>
	public GameObject NavPrevious;
	
	/// <summary>
	/// The nav next.
	/// </summary>
	public GameObject NavNext;

	/// <summary>
	/// The basic element data control.
	/// </summary>
	public BasicElementDataControl basicElementDataControl;

	/// <summary>
	/// Reprentation of the container for UIPanel objects (in this project, UIDraggablePanel)
	/// A. Summary info
	/// B. Properties info
	/// C. Description info
	/// D. Isotopes info
	/// etc.
	/// </summary>
	public GameObject TabPanelsContainer;

	/// <summary>
	/// The tab panelss.
	/// </summary>
	public GameObject[] panelTabs;

	/// <summary>
	/// Represent the container for UIButton object(s).
	/// </summary>
	public GameObject TabButtonsContainer;

	/// <summary>
	/// The panel buttons, should sync with panelTabs.
	/// </summary>
	public GameObject[] panelButtons;

	/// <summary>
	/// The UITabbar.
	/// </summary>
	public GameObject TabBar;

	/// <summary>
	/// A key map holder of the panel data. It meant to save data as cache,
	/// so next time at UpdateData only need UpdateData as long as data exists in the map.
	/// </summary>
	public Dictionary<string, GameObject> TabPanel = new Dictionary<string, GameObject>();
	
	/// <summary>
	/// A key map holder of panel buttons. It is used for checking if a button is intialized.
	/// </summary>
	public Dictionary<string, GameObject> TabButton = new Dictionary<string, GameObject>();

	/// <summary>
	/// Are the panels initialized.
	/// </summary>
	public bool arePanelsInitialized = false;

	/// <summary>
	/// The current element.
	/// </summary>
	private string currentElement = "empty";

	/// <summary>
	/// Data is on display. Serialized for Inspector debugging purpose.
	/// </summary>
	public GameObject Data;

	/// <summary>
	/// To manage in-panel states.
	/// </summary>
	private SKStateMachine<ElementPanelControl> _machine;

	/// <summary>
	/// Raises the enable event.
	/// </summary>
	void OnEnable()
	{
		// Register Listeners.
		Messenger<GameObject>.AddListener ("ActivateElementPanel", OnActivateElementPanel);
		// Every listener added here must be removed in OnDisable, or the Messenger keeps calling
		// into a disabled panel.
		Messenger<string>.AddListener ("OnRequestActivate", OnRequestActivate);
		Messenger.AddListener ("ResetElementPanel", OnElementPanelReset);
		Messenger<string>.AddListener ("UpdateData", OnDataUpdate);
		
		// Register UICornerSprite button event.
		UIEventListener.Get (this.CloseButton).onClick += OnCloseButtonClick;

		foreach (var panel in this.panelTabs)
		{
			// Panels are keyed by GameObject name; a second OnEnable sets the same keys again.
			TabPanel[panel.name] = panel;
		}

		// Built map for buttons

		foreach (var button in this.panelButtons)
		{
			// A button name must contain a '$', with the tab name after it, e.g. "01$Summary";
			// otherwise GetTabName throws.
			TabButton[GetTabName(button.name)] = button;
			UIEventListener.Get (button).onClick += OnTabButtonClick;
		}
	}

	
	/// <summary>
	/// Raises the disable event.
	/// </summary>
	void OnDisable()
	{
		// Unregister listeners and event as neccessary here.
		Messenger<GameObject>.RemoveListener ("ActivateElementPanel", OnActivateElementPanel);
		Messenger<string>.RemoveListener ("OnRequestActivate", OnRequestActivate);
		Messenger.RemoveListener ("ResetElementPanel", OnElementPanelReset);
		Messenger<string>.RemoveListener ("UpdateData", OnDataUpdate);
		
		// Unregister UICornerSprite button event.
		if (this.CloseButton)
		{
			UIEventListener.Get (this.CloseButton).onClick -= OnCloseButtonClick;		
		}

		foreach (var button in this.panelButtons)
		{
			if (button)
			{
				UIEventListener.Get (button).onClick -= OnTabButtonClick;
			}
		}

	}

	// Use this for initialization
	void Start()
	{
		// The panel starts in the idle state; button clicks and tween ends drive all later
		// changes.
		this._machine = new SKStateMachine<ElementPanelControl>(this, new ElementPanelIdleState());
	}

	/// <summary>
	/// Called when tab button clicked.
	/// </summary>
	private void OnTabButtonClick(GameObject go)
	{
		Debug.Log("Tab button clicked: " + go.name + " | real name: " + this.GetTabName(go.name));
		
		switch(this.GetTabName(go.name))
		{
		case "Summary":
			this._machine.changeState<ElementPanelSummaryState>();
			break;
		case "Properties":
			this._machine.changeState<ElementPanelPropertiesState>();
			break;
		case "Description":
			this._machine.changeState<ElementPanelDescriptionState>();
			break;
		case "Compare":
			this._machine.changeState<ElementPanelCompareState>();
			break;
		case "Isotopes":
			this._machine.changeState<ElementPanelIsotopesState>();
			break;
		case "Electrons":
			this._machine.changeState<ElementPanelElectronConfigState>();
			break;
		default:
			break;
		}

	}

	private string GetTabName(string s)
	{
		string[] parts = s.Split (new char[]{'$'});
		// Returns the part after the first '$'; if the name has no '$', indexing [1] throws
		// IndexOutOfRangeException.
		return parts [1];
	}
	
	/// <summary>
	/// Raises the element panel reset event.
	/// </summary>
	void OnElementPanelReset()
	{
		if (this.isVisible)
		{
			isVisible = false;
			// Plays the tween backwards to close the panel; OnTweenFinished then deactivates the
			// UI.
			this.ts.Play (false);
		}
	}

	/// <summary>
	/// Called when Close button is clicked.
	/// </summary>
	void OnCloseButtonClick(GameObject go)
	{
		this._machine.changeState<ElementPanelIdleState>();
		// With the panel open, this toggles it closed.
		OnActivateElementPanel (go);
	}

	/// <summary>
	/// Raises the tween finished event.
	/// </summary>
	void OnTweenFinished() 
	{
		this._machine.changeState<ElementPanelIdleState>();
		// A closing tween deactivates the UI and clears the element; an opening tween restores the
		// tab bar and the current tab.
		if (!isVisible)
		{
			currentElement = "empty";
			NGUITools.SetActive(ElementPanelUI, false);
			this.isVisible = false;
		}
		else
		{
			// Re-implement this block, so the tab bar will always visible, except when hidden by user's action.
			if (!TabBar.active)
			{
				this.ShowTabBar();
			}

			// If a UIPanelState switch happens while tweening, when tweening stops, also go the that state
			// So do work here
			if (this._machine.previousState != null)
			{
				// A tab chosen during the tween is kept on the state stack and is restored here
				// instead of going to Summary.
				this._machine.popState();
			}
			else // Go to default state
			{
				this._machine.changeState<ElementPanelSummaryState>();
			}
			// The data is refreshed only after the state is settled, because UpdateData forwards
			// it to the current state.
			UpdateData (PSEControl.CurrentElement);
		}
	}

	/// <summary>
	/// Raises the request activate event.
	/// </summary>
	/// <param name='element'>
	/// Element name.
	/// </param>
	void OnRequestActivate(string element)
	{
		if (!isVisible)
		{
			Messenger.Broadcast ("ResetHelp");
			isVisible = true;
			
			NGUITools.SetActive(ElementPanelUI, true);
			basicElementDataControl.UpdateData(PSEControl.CurrentElement);
			// The tab panels and the tab bar stay hidden while the tween plays and reappear in
			// OnTweenFinished.
			HideAllPanels ();
			this.ts.Play (true);
		}
		else
		{
			//Make sure ElementPanel gets the right current element,
			basicElementDataControl.UpdateData(PSEControl.CurrentElement);
		}
	}

	void OnActivateElementPanel(GameObject go)
	{
		if (!isVisible)
		{
			Messenger.Broadcast ("ResetHelp");
			isVisible = true;
			
			NGUITools.SetActive(ElementPanelUI, true);
			basicElementDataControl.UpdateData(PSEControl.CurrentElement);
			HideAllPanels ();
			this.ts.Play (true);
		}
		else
		{
			this.isVisible = false;
			this.ts.Play (false);
		}
	}

	/// <summary>
	/// Hides all panels.
	/// </summary>
	public void HideAllPanels()
	{
		foreach (var panel in TabPanel)
		{
			NGUITools.SetActive(panel.Value, false);
		}

		this.HideTabBar ();
	}
	
	/// <summary>
	/// Hides the tab bar.
	/// </summary>
	public void HideTabBar()
	{
		NGUITools.SetActive(TabBar, false);
	}
	
	/// <summary>
	/// Shows the tab bar.
	/// </summary>
	public void ShowTabBar()
	{
		NGUITools.SetActive(TabBar, true);
	}

	/// <summary>
	/// Updates the data with the specified element symbol.
	/// </summary>
	/// <param name='element'>
	/// Element symbol.
	/// </param>
	void UpdateData(string element)
	{
		// Update the current sub-panel, 
		((IUpdatableData)this._machine.currentState).UpdateData(element);
	}

	/// <summary>
	/// Raises the data update event.
	/// </summary>
	/// <param name='element'>
	/// Element.
	/// </param>
	void OnDataUpdate(string element)
	{
		UpdateData (element);
	}

	// Update is called once per frame
	void Update () {
	}
}

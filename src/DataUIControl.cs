/*
 * Drives the slide-in data panel and its tabs with an SKStateMachine. A tab state's begin shows
 * its tab, sets active, plays the tween forward and records Tab. Closing sets Tab to IDLE, which
 * clears active and plays the tween back. When the tween finishes, OnTweenFinished moves the
 * machine to StateTabIdle, and that change ends the last tab state, which hides its tab.
 */
using UnityEngine;

public class DataUIControl : MonoBehaviour {

	public GameObject dataUITabs;

	public GameObject dataUIMenu;
	public DataUIMenuControl menuControl;

	public UISprite searchButtonBack;
	public UISprite summaryButtonBack;
	public UISprite descriptionButtonBack;
	public UISprite optionsButtonBack;
	public UISprite helpButtonBack;
	public UISprite aboutButtonBack;

	public GameObject SEARCH_TAB;
	public GameObject SUMMARY_TAB;
	public GameObject DESCRIPTIONS_TAB;
	public GameObject OPTIONS_TAB;
	public GameObject HELP_TAB;
	public GameObject ABOUT_TAB;

	public bool active = false;

	public GameObject DataUI;

	SKStateMachine<DataUIControl> _machine;
	public TweenPosition tp;
	public TabState _tab;
	public TabState Tab {
		get { return _tab; }
		set {
			// Only a real change acts, so assigning IDLE while already IDLE does not replay the
			// closing tween.
			if(_tab != value) {
				_tab = value;

				if(_tab == TabState.IDLE) {
					active = false;
					ToggleDataUI();
				}
			}
		}
	}

	private void OnEnable() {
		Messenger<string>.AddListener ("ActivateDataPanelForElement", OnActivateDataPanelForElement);
		Messenger.AddListener ("ResetDataUI", OnDataUIReset);

		NGUITools.SetActive(dataUIMenu, true);
		Debug.Log("ENABLED");
	}

	private void OnDisable() {
		Debug.Log("DISABLED");

		Messenger<string>.RemoveListener ("ActivateDataPanelForElement", OnActivateDataPanelForElement);	
		Messenger.RemoveListener ("ResetDataUI", OnDataUIReset);
	}

	private void Start () {	
		_machine = new SKStateMachine<DataUIControl>(this, new StateTabIdle());	
		tp = dataUITabs.GetComponent<TweenPosition>();
	}

	private void OnDataUIReset() {
		Tab = TabState.IDLE;
	}

	/// <summary>
	/// The symbol is not used: an idle panel opens the summary tab, and an open panel closes.
	/// </summary>
	private void OnActivateDataPanelForElement(string elementSymbol) {
		if(Tab == TabState.IDLE) {
			_machine.changeState<StateTabSummary>();
		}
		else {
			Tab = TabState.IDLE;
		}
	}

	public void HideDataUI() {
		Tab = TabState.IDLE;
	}

	public void ToggleDataUI() {
		// Play(active) runs the tween forward to open and backward to close.
		tp.Play(active);

		if(active) {
			Messenger.Broadcast("ResetHelp");
			Messenger.Broadcast("ResetElementPanel");
		}
	}

	private void OnTweenFinished() {
		if(!active) {
			_machine.changeState<StateTabIdle>();
		}
	}
		
	/// <summary>
	/// Pressing the button of the open tab closes the panel, and any other listed name switches
	/// tabs. SEARCH and SUMMARY switch only if their tab object is assigned; unlisted names do
	/// nothing.
	/// </summary>
	public void ChangeTab(string buttonName) {
		Debug.Log(Tab.ToString());

		switch(buttonName) {
			case "SEARCH":
				if(Tab == TabState.SEARCH) {
					Tab = TabState.IDLE;
				}
				else if(SEARCH_TAB != null) {
					_machine.changeState<StateTabSearch>();	
				}
				break;
			case "SUMMARY":
				if(Tab == TabState.SUMMARY) {
					Tab = TabState.IDLE;
				}
				else if(SUMMARY_TAB != null) {
					_machine.changeState<StateTabSummary>();
				}
				break;
			case "DATA":
				if(Tab == TabState.DESCRIPTION) {
					Tab = TabState.IDLE;
				}
				else {			
					_machine.changeState<StateTabDescription>();	
				}
				break;
			case "OPTIONS":				
				if(Tab == TabState.OPTIONS) {
					Tab = TabState.IDLE;
				}
				else {
					_machine.changeState<StateTabOptions>();
				}
				break;
			case "HELP":	
				if(Tab == TabState.HELP) {
					Tab = TabState.IDLE;
				}
				else {		
					_machine.changeState<StateTabHelp>();
				}
				break;
			case "ABOUT":
				if(Tab == TabState.ABOUT) {
					Tab = TabState.IDLE;
				}
				else {
					_machine.changeState<StateTabAbout>();
				}
				break;
		}
	}
}

/*
 * Drives the periodic-table view. It builds one card per element from ChemDB across two panels,
 * and wires card clicks and hovers to broadcast the shown element. The selected element is kept in
 * a static property with change events. A state machine follows PseState, and the previous state
 * is remembered for RestoreState. SwitchPSE tweens the table in or out, and the cards and labels
 * are hidden when the outward tween ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PSEControl : MonoBehaviour
{
	#region Public Members
	public delegate void onChange (string n);
	
	public static event onChange onElementSelectionChange;
	
	public static event onChange onElementSelection;
	
	public UIPanel ElementPanel;
	
	public float speed;

	/// <summary>
	/// Static, so every instance shares one current state.
	/// </summary>
	public static PSEState _pseState;

	public PSEState restoreState;

	public GameObject PSE;
	
	public GameObject PSEPanel;
	
	public GameObject PSELAPanel;
	
	public GameObject PSELabels;
	
	public GameObject ElementInfo;
	
	public PropertySliderControl propertySliderControl;

	public PSEElementInfoControl ElementInfoCardControl;

	public DataUIControl dataUIControl;
	#endregion
	
	#region Private Members
	private List<Card> ElementCards = new List<Card> ();

	private List<StateCardStateControl> StateCard = new List<StateCardStateControl> ();

	private SKStateMachine<PSEControl> _machine;
	
	#endregion
	
	#region Properties
	
	/// <summary>
	/// Assigning the same state does nothing. Before Start creates the machine, a new value and
	/// restoreState are stored, but no machine state is entered.
	/// </summary>
	public PSEState PseState {
		get {
			return _pseState;
		}
		set {
			if (_pseState != value) {
				restoreState = _pseState;
				_pseState = value;
				
				if (_machine != null) {
					switch (_pseState) {
					case PSEState.NOT_VISIBLE:
						_machine.changeState<StateNotVisiblePSE> ();
						break;
					case PSEState.DEFAULT:
						
						_machine.changeState<StateDefaultPSE> ();                        
						break;
					case PSEState.ELEMENT_STATE:
						_machine.changeState<StateElementStatePSE> ();
						break;
					case PSEState.CLASSIFICATION:
						_machine.changeState<StateClassificationPSE> ();
						break;
					case PSEState.PROPERTIES:
						_machine.changeState<StatePropertiesPSE> ();
						break;
					case PSEState.MASS:
						_machine.changeState<StateMassPSE> ();
						break;
					}
					
				}
			}
		}
	}
	
	public bool IsElementPanelAllowed {
		get;
		set;
	}

	#endregion
	
	private static string _currentElement = "H";

	/// <summary>
	/// onElementSelection fires on every assignment, even of the same symbol.
	/// onElementSelectionChange fires only on an actual change, after the field is updated.
	/// </summary>
	public static string CurrentElement {
		get {
			
			return _currentElement;
		}
		set {
			if (onElementSelection != null) {
				onElementSelection (value);
			}
			
			if (_currentElement != value) {
				_currentElement = value;
				if (onElementSelectionChange != null) {
					onElementSelectionChange (_currentElement);
				}
			}
				
		}
	}
	
	#region Unity callback methods
	private void OnEnable ()
	{
		LANGUAGE.onLanguageChange += OnLanguageChange;
		Messenger<string>.AddListener ("UpdateInfo", this.OnInfoUpdate);
	}
	
	private void OnDisable ()
	{
		LANGUAGE.onLanguageChange -= OnLanguageChange;
		Messenger<string>.RemoveListener ("UpdateInfo", this.OnInfoUpdate);
	}
	
	private void Start ()
	{
		IsElementPanelAllowed = true;
		// This writes the field directly, bypassing the setter, so restoreState stays untouched
		// and the machine begins in the default state.
		_pseState = PSEState.DEFAULT;                        
		_machine = new SKStateMachine<PSEControl> (this, new StateDefaultPSE ());
		ElementInfoCardControl = ElementInfo.GetComponent<PSEElementInfoControl> ();
		PreparePSE ();
		// This static handler is removed in OnDestroy, so it does not outlive this component.
		PropertySliderControl.OnChangeHandler += this.OnSliderValueChange;

	}

	private void OnDestroy ()
	{
		PropertySliderControl.OnChangeHandler -= this.OnSliderValueChange;
	}
	#endregion
	
	#region event handler
	private void OnInfoUpdate (string s)
	{
	}
	
	private void OnActivateDataPanelForElement (string es)
	{
	}
	
	public string GetCurrentElement ()
	{
		// Falls back to "H" only if the symbol was set to null.
		if (CurrentElement != null) {
			return CurrentElement;	
		} else {
			return "H";
		}
	}
	
	private void OnSliderValueChange (float val)
	{
		// The state controls are collected once, on the first change that finds any, and reused
		// afterwards. Cards added later are not picked up. If no card has a state control, the
		// search repeats on each change.
		if (StateCard.Count > 0) {
			foreach (StateCardStateControl ss in StateCard) {
				ss.UpdateState ();
			}
		} else {
			foreach (Card card in ElementCards) {
				StateCardStateControl ss = card.GetComponentInChildren<StateCardStateControl> ();
				if (ss) {
					StateCard.Add (ss);
					ss.UpdateState ();
				}
			}
		}
	}   
	#endregion
	
	#region private methods
	private void PreparePSE ()
	{
		Dictionary<String, ChemElement> Collection = ChemDB.GetBasicDataCollection ();
		
		foreach (KeyValuePair<string, ChemElement> kvp in Collection) {
			
			// The last argument is true for PSEPanel cards and false for PSELAPanel cards. Both
			// onPress and onHover go to OnHover, so pressing a card shows its info and releasing
			// reverts to the selected element.
			GameObject ElementCard = NGUIFactory.CreateChemElementCard (PSEPanel, kvp.Value, true);
			UIEventListener.Get (ElementCard).onClick += this.OnClick;
			UIEventListener.Get (ElementCard).onDoubleClick += OnDoubleClick;
			UIEventListener.Get (ElementCard).onPress += OnHover;
			UIEventListener.Get (ElementCard).onHover += OnHover;
			// Assumes each created card carries a Card component. ClassificationInfoControl and
			// HidePse work on this same list.
			ElementCards.Add (ElementCard.GetComponent<Card> ());

			
		}
		
		Dictionary<String, ChemElement> CollectionLA = ChemDB.GetBasicDataCollectionLA ();
		
		foreach (KeyValuePair<string, ChemElement> kvp in CollectionLA) {
			GameObject ElementCard = NGUIFactory.CreateChemElementCard (PSELAPanel, kvp.Value, false);
			UIEventListener.Get (ElementCard).onClick += this.OnClick;
			UIEventListener.Get (ElementCard).onDoubleClick += OnDoubleClick;
			UIEventListener.Get (ElementCard).onPress += OnHover;
			UIEventListener.Get (ElementCard).onHover += OnHover;
			ElementCards.Add (ElementCard.GetComponent<Card> ());
		}
		
		
	}
	
	private void OnDrag (GameObject go, bool b)
	{
		if (b) {
			Debug.Log (" on drag: " + go.name);
		} else {
			Debug.Log (" on drag (false): " + go.name);
		}
	}

	private void OnDoubleClick (GameObject go)
	{ 
		Debug.Log ("Double Click");
	}
	
	private void OnClick (GameObject go)
	{
		// The card's GameObject name serves as the element symbol. Info is broadcast before
		// CurrentElement changes, and the panel is requested only while IsElementPanelAllowed is
		// true.
		Messenger<string>.Broadcast ("UpdateInfo", go.name);
		CurrentElement = go.name;
		if(IsElementPanelAllowed){
			Messenger<GameObject>.Broadcast ("ActivateElementPanel", go);	
		}
	}
	
	private void OnHover (GameObject go, bool b)
	{
		if (b) {
			Messenger<string>.Broadcast ("UpdateInfo", go.name);
		} else {
			Messenger<string>.Broadcast ("UpdateInfo", CurrentElement);
		}
		
	}

	#endregion
	#region public methods

	public void SetState (PSEState state)
	{
		PseState = state;			
	}

	public void RestoreState (PSEState state)
	{
		// Repeated calls toggle between two states because the setter swaps restoreState. For
		// example, after DEFAULT changes to CLASSIFICATION, RestoreState(CLASSIFICATION) returns
		// to DEFAULT and stores CLASSIFICATION.
		if (state != PSEState.DEFAULT) {
			PseState = restoreState;	
		}
		
	}

	public void SwitchPSE (bool b)
	{ 
		if (b) {			
			NGUITools.SetActive(ElementInfo, true);
			NGUITools.SetActive(PSELabels, true);
			TweenPosition.Begin (PSE, 0.2f, new Vector3 (0, 0, 0));
		} else {			
			// The tween moves the table 1000 units up over 0.2 s. When it finishes it calls
			// HidePse by name, so renaming HidePse stops the hiding.
			TweenPosition.Begin (PSE, 0.2f, new Vector3 (0, 1000, 0));
			TweenPosition tp = PSE.GetComponent<TweenPosition> ();
			tp.callWhenFinished = "HidePse";
			tp.method = UITweener.Method.EaseIn;
		}
	}
	
	
	private void HidePse(){
		
		foreach(Card card in ElementCards){
			card.ChangeState(PSEState.NOT_VISIBLE);
		}
		
		NGUITools.SetActive(ElementInfo, false);
		NGUITools.SetActive(PSELabels, false);
	}
	
	public List<Card> GetElementCards ()
	{
		return ElementCards;
	}
	
	#endregion
	
	public void CleanUp ()
	{
	}
	
	private void OnSelectionChange (string type)
	{
		
		switch (type) {
		// Unknown labels are ignored.
		case "Default":
			SetState (PSEState.DEFAULT);
			break;
				case "State":
			SetState (PSEState.ELEMENT_STATE);
			break;
		case "Classification":
			SetState (PSEState.CLASSIFICATION);
			break;
		case "Properties":
			SetState (PSEState.PROPERTIES);			
			break;
		case "Mass":
			SetState (PSEState.MASS);
			break;
		}
		
	}
	
	private void OnLanguageChange ()
	{
		Debug.Log (" Language changed to: " + LANGUAGE.Language.ToString ());
	}
}

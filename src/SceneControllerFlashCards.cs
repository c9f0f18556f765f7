/*
 * Controls the flash cards scene. A selection button's click picks a card set from its name, finds
 * that set's selector and cards objects, and switches the machine into FlashCards_FlashCardState,
 * which shows them. The back button returns to FlashCards_InitState. The current fields are the
 * shared state that FlashCards_FlashCardState reads.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SceneControllerFlashCards : Controller
{

	public GameObject SelectionDialogButtonTable;
	public GameObject[] selectionDialogButtons;
	public GameObject BackButton;
	private SKStateMachine<SceneControllerFlashCards> _machine;
	[HideInInspector]
	public CardsControl currentCardsControl;
	[HideInInspector]
	public GameObject currentSelector;
	[HideInInspector]
	public GameObject currentCards;
	private Dictionary<string, UIPanel> dictSelectorPanels = new Dictionary<string, UIPanel>();
	private Dictionary<string, UIPanel> dictCardPanels = new Dictionary<string, UIPanel>();

	void OnEnable()
	{
		// Handlers are added here and removed in OnDisable, which skips objects that have already
		// been destroyed.
		UIEventListener.Get(BackButton).onClick += OnBackButtonClick;
		foreach (var item in selectionDialogButtons)
		{
			UIEventListener.Get(item).onClick += OnSelectionDialogButtonClick;
		}
	}

	void OnDisable()
	{
		if (BackButton) {
			UIEventListener.Get(BackButton).onClick -= OnBackButtonClick;
		}



		foreach (var item in selectionDialogButtons)
		{
			if (item) {
				UIEventListener.Get(item).onClick -= OnSelectionDialogButtonClick;
			}
		}
	}

	public override void Start ()
	{
		base.Start ();

		_machine = new SKStateMachine<SceneControllerFlashCards> (this, new FlashCards_InitState ());
	}

	public void OnShow (bool t)
	{
		Debug.Log("t:" + t);
	}

	private void OnSelectionDialogButtonClick (GameObject go)
	{
		Debug.Log ("Selected Flash Cards: " + go.name);
		// The text after the dollar sign names the set. For example, a button named Btn$Metals
		// leads to Metals_Selector and Metals_Cards.
		var parts = go.name.Split ("$" [0]);

		currentSelector = GameObject.Find (parts[1] + "_Selector");
		currentCards = GameObject.Find (parts[1] + "_Cards");
		currentCardsControl = currentCards.GetComponent<CardsControl> ();
		// The switch comes after the fields are set because FlashCards_FlashCardState reads them
		// on entry.
		_machine.changeState<FlashCards_FlashCardState> ();	
	}

	#region FlashCards_Selector State

	/// <summary>
	/// Passed as the callback when the selector panel is shown or hidden. It checks which state the
	/// machine is currently in.
	/// </summary>
	public void OnSelectorToggle() {
		if (_machine.currentState.GetType () == typeof(FlashCards_InitState)) {
		} else if (_machine.currentState.GetType () == typeof(FlashCards_FlashCardState)) {
		}
	}

	#endregion

	#region FlashCards_Cards 

	public void OnCardsToggle() {
		if (_machine.currentState.GetType () == typeof(FlashCards_InitState)) {
		} else if (_machine.currentState.GetType () == typeof(FlashCards_FlashCardState)) {
		}
	}

	#endregion

	private void OnBackButtonClick (GameObject go)
	{
		_machine.changeState<FlashCards_InitState> ();
	}

}

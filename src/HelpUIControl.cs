/*
 * Drives a help panel with a two-state machine: a ShowHelp message sets the headline and text and
 * opens the panel, while the same item again, a ResetHelp message or the close button hides it.
 * The states play the rotation tween forward or back, and OnTweenRotationFinished deactivates the
 * panel and clears the headline only if it runs while hidden.
 */
using UnityEngine;

public class HelpUIControl : MonoBehaviour 
{
	public enum HelpUIState { HIDDEN, SHOWN };
	
	public GameObject HelpUI, CloseButton;
	public UILabel labelData, headlineData;
	public HelpUIState state;
	public bool visible = false;
	
	public TweenRotation tr;
	
	private SKStateMachine<HelpUIControl> _machine;
	
	private void OnEnable()
	{
		Messenger<string>.AddListener("ShowHelp", OnShowHelp);
		Messenger.AddListener("ResetHelp", OnHelpReset);
		UIEventListener.Get(CloseButton).onClick += OnCloseButtonClick;
	}
	
	private void OnDisable()
	{
		Messenger<string>.RemoveListener("ShowHelp", OnShowHelp);
		Messenger.RemoveListener("ResetHelp", OnHelpReset);
		UIEventListener.Get(CloseButton).onClick -= OnCloseButtonClick;
	}
	
	private void Start()
	{
		_machine = new SKStateMachine<HelpUIControl>(this,new HelpUIStateHidden());
	}
	
	private void OnCloseButtonClick(GameObject go)
	{
		_machine.changeState<HelpUIStateHidden>();
	}
	
	private void OnShowHelp(string item)
	{
		// The headline holds the upper-cased item, so a second request for the item already shown
		// closes the panel.
		if(headlineData.text == item.ToUpper())
		{
			OnHelpReset();
		}
		else
		{	
			headlineData.text = item.ToUpper();
			labelData.text = ChemDB.GetPSEItemExplanation(item.Trim());
			// Turns literal backslash-n pairs from the data into real line breaks.
			labelData.text = labelData.text.Replace("\\n","\n");
			
			// open up control
			if(!visible)
			{
				_machine.changeState<HelpUIStateShown>();
				
				// let's clear the element panel if it's open
				Messenger.Broadcast("ResetElementPanel");
			}
		}
	}
	
	private void OnHelpReset()
	{
		// close the control
		if(visible)
		{
			_machine.changeState<HelpUIStateHidden>();
		}
	}
	
	private void OnTweenRotationFinished()
	{
		Debug.Log("Rotation Finished!");
		if(!visible)
		{
			NGUITools.SetActive(HelpUI, false);
			headlineData.text = string.Empty;
		}
	}
}

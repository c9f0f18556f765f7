/*
 * State for viewing one flash card set. It reads currentSelector and currentCardsControl from the
 * scene controller, so the selection click must set both before switching here.
 */
using UnityEngine;

public class FlashCards_FlashCardState : SKState<SceneControllerFlashCards>
{
	public override void begin ()
	{
		NGUITools.SetActive (_machine.context.BackButton, true);
		NGUITools.SetActiveChildren (_machine.context.currentSelector, true);
		// Init on entry is paired with CleanUp on exit for the same cards control.
		_machine.context.currentCardsControl.Init ();
		
		// Only the first UIPanel under the selector is shown, with OnSelectorToggle as its
		// callback.
		UIWindow.ShowSimple(_machine.context.currentSelector.GetComponentInChildren<UIPanel>(), _machine.context.OnSelectorToggle);
	}
	
	public override void update (float deltaTime)
	{
		
	}
	
	public override void end ()
	{
		NGUITools.SetActive (_machine.context.BackButton, false);
		
		UIWindow.HideSimple (_machine.context.currentSelector.GetComponentInChildren<UIPanel>(), _machine.context.OnSelectorToggle);
		_machine.context.currentCardsControl.CleanUp ();
	}
}

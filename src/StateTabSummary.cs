/*
 * Summary tab state of DataUIControl: entering shows the tab, whitens its button and slides the
 * panel in; leaving blackens the button and hides the tab.
 */
using UnityEngine;

public class StateTabSummary : SKState<DataUIControl> {

	public StateTabSummary() {

	}
	public override void begin() {
		NGUITools.SetActive(_machine.context.SUMMARY_TAB, true);
		_machine.context.summaryButtonBack.color = Color.white;
		_machine.context.active = true;
		_machine.context.ToggleDataUI();
		// Set last; a non-idle value only stores the tab without retriggering the tween.
		_machine.context.Tab = TabState.SUMMARY;

	}
	
	public override void update(float deltaTime) {
	}

	public override void end ()	{
		_machine.context.summaryButtonBack.color = Color.black;
		NGUITools.SetActive(_machine.context.SUMMARY_TAB, false);
	}
}

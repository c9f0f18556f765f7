/*
 * Search tab state of DataUIControl: entering shows the tab, whitens its button and slides the
 * panel in; leaving blackens the button and hides the tab.
 */
using UnityEngine;

public class StateTabSearch : SKState<DataUIControl> {
	public StateTabSearch() {
	}

	public override void begin() {
		NGUITools.SetActive(_machine.context.SEARCH_TAB, true);
		_machine.context.searchButtonBack.color = Color.white;
		// active must be true before ToggleDataUI so the tween plays forward.
		_machine.context.active = true;
		_machine.context.ToggleDataUI();
		_machine.context.Tab = TabState.SEARCH;
	}
	
	public override void update(float deltaTime)
	{
	}

	public override void end ()
	{
		_machine.context.searchButtonBack.color = Color.black;
		NGUITools.SetActive(_machine.context.SEARCH_TAB, false);
	}
}

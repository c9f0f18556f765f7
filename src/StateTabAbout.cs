/*
 * About tab state of DataUIControl: entering shows the tab, whitens its button and slides the
 * panel in; leaving blackens the button and hides the tab.
 */
using UnityEngine;

public class StateTabAbout : SKState<DataUIControl> {

	public StateTabAbout() {
	}

	public override void begin() {
		NGUITools.SetActive(_machine.context.ABOUT_TAB, true);
		_machine.context.aboutButtonBack.color = Color.white;
		// active must be true before ToggleDataUI so the tween plays forward.
		_machine.context.active = true;
		_machine.context.ToggleDataUI();
		_machine.context.Tab = TabState.ABOUT;
	}
	
	public override void update(float deltaTime)
	{
	}

	public override void end ()
	{
		_machine.context.aboutButtonBack.color = Color.black;
		NGUITools.SetActive(_machine.context.ABOUT_TAB, false);
	}
}

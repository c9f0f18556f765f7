/*
 * Help tab state of DataUIControl: entering shows the tab, whitens its button and slides the panel
 * in; leaving blackens the button and hides the tab.
 */
using UnityEngine;

public class StateTabHelp : SKState<DataUIControl> {

	public StateTabHelp() {
	}

	public override void begin() {

		NGUITools.SetActive(_machine.context.HELP_TAB, true);
		_machine.context.helpButtonBack.color = Color.white;
		// Set before ToggleDataUI so the tween plays forward.
		_machine.context.active = true;
		_machine.context.ToggleDataUI();
		_machine.context.Tab = TabState.HELP;
	}
	
	public override void update(float deltaTime)
	{
	}

	public override void end ()
	{
		_machine.context.helpButtonBack.color = Color.black;
		NGUITools.SetActive(_machine.context.HELP_TAB, false);
	}
}

using UnityEngine;

/// <summary>
/// Shows the options tab, highlights its button and slides the data panel in.
/// </summary>
public class StateTabOptions : SKState<DataUIControl> {

	public StateTabOptions() {
	}

	public override void begin() {
		NGUITools.SetActive(_machine.context.OPTIONS_TAB, true);
		_machine.context.optionsButtonBack.color = Color.white;
		_machine.context.active = true;
		_machine.context.ToggleDataUI();
		_machine.context.Tab = TabState.OPTIONS;
	}
	
	public override void update(float deltaTime)
	{
	}

	public override void end ()
	{         
		_machine.context.optionsButtonBack.color = Color.black;
		NGUITools.SetActive(_machine.context.OPTIONS_TAB, false);
	}
}

using UnityEngine;

/// <summary>
/// Shows the options tab and highlights its button, but neither slides the panel nor sets Tab.
/// </summary>
public class StateTabOptions : SKState<DataUIControl> {

	public StateTabOptions() {
	}

	public override void begin() {
		NGUITools.SetActive(_machine.context.OPTIONS_TAB, true);
		_machine.context.optionsButtonBack.color = Color.white;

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

/*
 * Shown state: records SHOWN, sets visible, activates the help panel object, then plays the
 * rotation tween forward.
 */
using UnityEngine;

public class HelpUIStateShown : SKState<HelpUIControl>
{
	public HelpUIStateShown ()
	{
	}

	public override void begin()
	{
		_machine.context.state = HelpUIControl.HelpUIState.SHOWN;
		_machine.context.visible = true;
		NGUITools.SetActive(_machine.context.HelpUI, true);
		_machine.context.tr.Play(true);
	}
	
	public override void update (float deltaTime)
	{
	}

	public override void end()
	{
	}
}

/*
 * Hidden state: records HIDDEN, clears visible and plays the rotation tween in reverse, leaving
 * the panel object active.
 */
using UnityEngine;

public class HelpUIStateHidden : SKState<HelpUIControl>
{
	public HelpUIStateHidden ()
	{
	}

	public override void begin()
	{
		_machine.context.state = HelpUIControl.HelpUIState.HIDDEN;
		_machine.context.visible = false;
		_machine.context.tr.Play(false);
	}
	
	public override void update (float deltaTime)
	{
	}

	public override void end()
	{
	}
}

/*
 * Hides whichever view the last state stored as VisibleCard. Its end shows nothing again.
 */
using UnityEngine;

 public class StateCardInvisible : SKState<Card>
{
	public override void begin()
	{
        NGUITools.SetActive(_machine.context.VisibleCard, false);
	}

	public override void update( float deltaTime )
	{
	}

	public override void end()
	{
	}
}

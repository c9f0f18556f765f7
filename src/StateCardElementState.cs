/*
 * State that shows the element-state view on begin and stores it as VisibleCard for the invisible
 * state. The view is hidden again on end.
 */
using UnityEngine;

 public class StateCardElementState : SKState<Card>
{
	public override void begin()
	{
		NGUITools.SetActive( _machine.context.ElementState, true );
        _machine.context.StoreVisibleCard(_machine.context.ElementState);
        if (_machine.context.blank)
        {
            _machine.context.MakeBlank();
        }
	}

	public override void update( float deltaTime )
	{
	}

	public override void end()
	{
		NGUITools.SetActive( _machine.context.ElementState, false );
	}
}

/*
 * Starting state that Card.Start gives the machine. It shows the default view, stores it as
 * VisibleCard and hides it on end.
 */
using UnityEngine;

 public class StateCardDefault : SKState<Card>
{
	public override void begin()
	{
		NGUITools.SetActive( _machine.context.DefaultCard, true );
        _machine.context.StoreVisibleCard(_machine.context.DefaultCard);
        if(_machine.context.blank)
        {
            _machine.context.MakeBlank();
        }
	}

	public override void update( float deltaTime )
	{
	}

	public override void end()
	{
		NGUITools.SetActive( _machine.context.DefaultCard, false );
	}
}

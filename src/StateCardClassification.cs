/*
 * State that shows the card's classification view on begin and stores it as VisibleCard, which
 * lets the invisible state hide it. The view is hidden again on end.
 */
using UnityEngine;

 public class StateCardClassification : SKState<Card>
{

	public override void begin()
	{
		NGUITools.SetActive( _machine.context.ClassificationCard, true );
        _machine.context.StoreVisibleCard(_machine.context.ClassificationCard);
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
        NGUITools.SetActive(_machine.context.ClassificationCard, false);
	}
}

/*
 * State that shows the properties view on begin and stores it as VisibleCard, so the invisible
 * state can hide it. The view is hidden again on end.
 */
using UnityEngine;

 public class StateCardProperties : SKState<Card>
{
	public override void begin()
	{
        NGUITools.SetActive(_machine.context.PropertiesCard, true);
        _machine.context.StoreVisibleCard(_machine.context.PropertiesCard);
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
        NGUITools.SetActive(_machine.context.PropertiesCard, false);
	}
}

/*
 * Entering the element-state mode switches the info card and every element card to ELEMENT_STATE
 * and shows the property slider; leaving hides the slider again.
 */
using UnityEngine;
using System.Collections.Generic;

public class StateElementStatePSE : SKState<PSEControl>
{
    public override void begin()
    {
        _machine.context.ElementInfoCardControl.ChangeState(PSEState.ELEMENT_STATE);
        foreach(Card card in _machine.context.GetElementCards())
        {
            card.ChangeState(PSEState.ELEMENT_STATE);
        }
        _machine.context.propertySliderControl.Active(true);
    }

    public override void update(float deltaTime)
    {
    }

    public override void end()
    {
        _machine.context.propertySliderControl.Active(false);
    }
}

/*
 * Entering the properties mode switches the info card and every element card to PROPERTIES;
 * nothing happens on update or exit.
 */
using UnityEngine;
using System.Collections.Generic;

public class StatePropertiesPSE : SKState<PSEControl>
{
    public override void begin()
    {
        _machine.context.ElementInfoCardControl.ChangeState(PSEState.PROPERTIES);
        foreach(Card card in _machine.context.GetElementCards())
        {
            card.ChangeState(PSEState.PROPERTIES);
        }
    }

    public override void update(float deltaTime)
    {
    }

    public override void end()
    {
    }
}

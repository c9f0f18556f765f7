/*
 * Entering the classification mode switches the info card and every element card to
 * CLASSIFICATION; update and exit do nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class StateClassificationPSE : SKState<PSEControl>
{
    public override void begin()
    {
        _machine.context.ElementInfoCardControl.ChangeState(PSEState.CLASSIFICATION);
        foreach (Card card in _machine.context.GetElementCards())
        {
            card.ChangeState(PSEState.CLASSIFICATION);
        }
    }

    public override void update(float deltaTime)
    {
    }

    public override void end()
    {
    }

}

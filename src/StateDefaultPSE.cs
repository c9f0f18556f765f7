using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Default state for the Periodic Table of The Elements.
/// </summary>
public class StateDefaultPSE : SKState<PSEControl>
{
    public override void begin()
    {
        _machine.context.ElementInfoCardControl.ChangeState(PSEState.DEFAULT);
        foreach(Card card in _machine.context.GetElementCards())
        {
            card.ChangeState(PSEState.DEFAULT);
        }
    }

    public override void update(float deltaTime)
    {
    }

    public override void end()
    {
    }
}

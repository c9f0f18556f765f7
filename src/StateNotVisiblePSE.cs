/*
 * Switches every element card to NOT_VISIBLE on entry; leaving the state calls SwitchPSE(true) on
 * the context.
 */
using UnityEngine;
using System.Collections.Generic;

public class StateNotVisiblePSE : SKState<PSEControl>
{
    public override void begin()
    {
        foreach(Card card in _machine.context.GetElementCards())
        {
            card.ChangeState(PSEState.NOT_VISIBLE);
        }
    }

    public override void update(float deltaTime)
    {
    }

    public override void end()
    {
        _machine.context.SwitchPSE(true);
    }
}

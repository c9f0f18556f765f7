/*
 * Entering the mass mode switches the info card and every element card to MASS; update and exit do
 * nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class StateMassPSE : SKState<PSEControl>
{
    public override void begin()
    {
        _machine.context.ElementInfoCardControl.ChangeState(PSEState.MASS);
        List<Card> ecc = new List<Card>();
        ecc = _machine.context.GetElementCards();
        foreach(Card card in ecc)
        {
            card.ChangeState(PSEState.MASS);
        }
    }

    public override void update(float deltaTime)
    {
    }

    public override void end()
    {
    }

}

/*
 * State that, on entry, shows the element selector and card with the card's back panel hidden.
 * Leaving it hides the selector and card but leaves the back panel as it is.
 */
using UnityEngine;

public class MCChemicalElements : SKState<MainControl>
{
    public override void begin()
    {
        NGUITools.SetActive(this._machine.context.FCChemicalElementsSelector, true);
        NGUITools.SetActive(this._machine.context.FCChemicalElementsCard, true);
        NGUITools.SetActive(this._machine.context.FCChemicalElementsCardBackSide, false);
    }

    public override void update(float deltaTime)
    {
    }

    public override void end()
    {
        NGUITools.SetActive(this._machine.context.FCChemicalElementsSelector, false);
        NGUITools.SetActive(this._machine.context.FCChemicalElementsCard, false);
    }
}

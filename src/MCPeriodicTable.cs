/*
 * State that, on entry, shows the periodic-table card and selector with the card's back panel
 * hidden. Leaving it hides the card and selector but leaves the back panel as it is.
 */
using UnityEngine;

public class MCPeriodicTable : SKState<MainControl>
{
    public override void begin()
    {
        NGUITools.SetActive(this._machine.context.FCPeriodicTableCard, true);
        NGUITools.SetActive(this._machine.context.FCPeriodicTableSelector, true);
        NGUITools.SetActive(this._machine.context.FCPeriodicTableCardBackSide, false);
    }

    public override void update(float deltaTime)
    {
    }

    public override void end()
    {
        NGUITools.SetActive(this._machine.context.FCPeriodicTableCard, false);
        NGUITools.SetActive(this._machine.context.FCPeriodicTableSelector, false);
    }
}

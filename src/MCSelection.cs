/*
 * State that shows MainControl's selection dialog while active and hides it when left.
 */
using UnityEngine;

public class MCSelection : SKState<MainControl>
{
    public override void begin()
    {
        NGUITools.SetActive(this._machine.context.SelectionDialog, true);
    }

    public override void update(float deltaTime)
    {
    }

    public override void end()
    {
        NGUITools.SetActive(this._machine.context.SelectionDialog, false);
    }
}

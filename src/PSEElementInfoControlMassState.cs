/*
 * Info-card state that shows the mass display and blocks the element panel through pseControl
 * while active, restoring both on exit.
 */
using UnityEngine;

public class PSEElementInfoControlMassState : SKState<PSEElementInfoControl>
{
    public override void begin()
    {
        NGUITools.SetActive(_machine.context.MassDisplay, true);
        _machine.context.pseControl.IsElementPanelAllowed = false;
    }

    public override void update(float deltaTime)
    {

    }

    public override void end()
    {
        NGUITools.SetActive(_machine.context.MassDisplay, false);
        _machine.context.pseControl.IsElementPanelAllowed = true;
    }
}

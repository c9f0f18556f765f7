/*
 * Info-card state that shows the default display on entry and hides it on exit; update does
 * nothing.
 */
using UnityEngine;

public class PSEElementInfoControlDefaultState : SKState<PSEElementInfoControl>
{
    public override void begin()
    {
        NGUITools.SetActive(_machine.context.DefaultDisplay, true);
    }

    public override void update(float deltaTime)
    {

    }

    public override void end()
    {
        NGUITools.SetActive(_machine.context.DefaultDisplay, false);
    }
}

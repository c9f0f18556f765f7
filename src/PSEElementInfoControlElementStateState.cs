/*
 * Info-card state that shows the element-state display on entry and hides it on exit, logging both
 * transitions.
 */
using UnityEngine;

public class PSEElementInfoControlElementStateState : SKState<PSEElementInfoControl>
{
    public override void begin()
    {
        Debug.Log("ES INFO STATE STARTED!");
        NGUITools.SetActive(_machine.context.ElementStateDisplay, true);
    }

    public override void update(float deltaTime)
    {

    }



    public override void end()
    {
        Debug.Log("ES INFO STATE ENDED!");
        NGUITools.SetActive(_machine.context.ElementStateDisplay, false);
    }

}

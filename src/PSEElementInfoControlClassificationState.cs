/*
 * Info-card state that shows the classification display while active and hides it when the machine
 * leaves this state.
 */
using UnityEngine;

public class PSEElementInfoControlClassificationState : SKState<PSEElementInfoControl>
{
    public override void begin()
    {
        NGUITools.SetActive(_machine.context.ClassificationDisplay, true);
    }

    public override void update(float deltaTime)
    {

    }

    public override void end()
    {
        NGUITools.SetActive(_machine.context.ClassificationDisplay, false);
    }
}

/*
 * Touch-processor state for dragging. Entering clears InIdle and selects the handler stored under
 * "DragControl". Exiting sets InIdle again and clears currentITouchObject.
 */
using UnityEngine;

public class DragControlTouchProcessorState : SKState<TouchProcessor> 
{
    public override void begin()
    {
        Debug.Log("Entered DragControlTouchProcessor State");
        _machine.context.InIdle = false;

        // Without this key, currentITouchObject keeps whatever value it had before entry.
        if (TouchProcessor.iTouchObject.ContainsKey("DragControl"))
        {
            _machine.context.currentITouchObject = TouchProcessor.iTouchObject["DragControl"];
        }
    }


    public override void update(float deltaTime)
    {
        
    }


    public override void end()
    {
        Debug.Log("Exited DragControlTouchProcessor State");
        _machine.context.InIdle = true;
        _machine.context.currentITouchObject = null;
    }
}

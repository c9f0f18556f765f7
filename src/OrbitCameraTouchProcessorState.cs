/*
 * Touch-processor state for orbiting the camera. Entering clears InIdle and selects the handler
 * stored under "OrbitCamera". Exiting sets InIdle again and clears currentITouchObject.
 */
using UnityEngine;

public class OrbitCameraTouchProcessorState : SKState<TouchProcessor>
{
    public override void begin()
    {
        Debug.Log("Entered OrbitCameraTouchProcessor State");
        _machine.context.InIdle = false;

        // Without this key, currentITouchObject keeps whatever value it had before entry.
        if (TouchProcessor.iTouchObject.ContainsKey("OrbitCamera"))
        {
            _machine.context.currentITouchObject = TouchProcessor.iTouchObject["OrbitCamera"];
        }
    }


    public override void update( float deltaTime )
    {
        
    }


    public override void end()
    {
        Debug.Log("Exited OrbitCameraTouchProcessor State");
	    _machine.context.InIdle = true;
        _machine.context.currentITouchObject = null;
    }
}

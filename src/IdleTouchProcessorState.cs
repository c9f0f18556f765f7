/*
 * Resting touch-processor state: entering sets InIdle, leaving clears it, and currentITouchObject
 * is left untouched.
 */
using UnityEngine;

public class IdleTouchProcessorState : SKState<TouchProcessor>
{
    
    public override void begin()
    {
        Debug.Log("Entered TouchProcessor Idle State");
	    _machine.context.InIdle = true;
    }


    public override void update( float deltaTime )
    {
        
    }


    public override void end()
    {
        Debug.Log("Exited TouchProcessor Idle State");
	    _machine.context.InIdle = false;
    }
}

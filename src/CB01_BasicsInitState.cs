/*
 * Starting state of the Basics view's machine. It only logs on entry and exit and does nothing per
 * frame.
 */
using UnityEngine;

public class CB01_BasicsInitState : SKState<CB01BasicsController>
{

	public override void begin ()
	{
		Debug.Log ("CB01_BasicsInitState : begin");
	}
	
	public override void update (float deltaTime)
	{
		
	}
	
	public override void end ()
	{
		Debug.Log ("CB01_BasicsInitState : end");
	}
}

/*
 * Final state of the Basics view. Entering it logs and destroys the controller's whole GameObject,
 * taking the view with it.
 */
using System;
using UnityEngine;

public class CB01_BasicsCleanUp : SKState<CB01BasicsController>
{
	public override void begin ()
	{
		Debug.Log ("Clean up start");
		UnityEngine.Object.Destroy (_machine.context.gameObject);
	}

	public override void update (float deltaTime)
	{

	}

	public override void end ()
	{
		Debug.Log ("Clean up end");
	}
}

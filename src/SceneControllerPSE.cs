/*
 * Runs the base Start, then starts its state machine in PSE_InitState.
 */
using UnityEngine;

public class SceneControllerPSE : Controller {

	private SKStateMachine<SceneControllerPSE> _machine;

	public override void Start ()
	{
		base.Start ();

		_machine = new SKStateMachine<SceneControllerPSE> (this, new PSE_InitState ());
	}
}

/*
 * Runs the base Start, then starts its state machine in Convertor_InitState.
 */
using UnityEngine;

public class SceneControllerConvertor : Controller {

	private SKStateMachine<SceneControllerConvertor> _machine;

	public override void Start ()
	{
		
		base.Start ();
		
		_machine = new SKStateMachine<SceneControllerConvertor> (this, new Convertor_InitState ());
	}
}

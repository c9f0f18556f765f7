/*
 * Runs the base Start and then starts its state machine in ChemBasicsMenu_InitState.
 */
using UnityEngine;

public class SceneControllerChemBasicsMenu : Controller {

	public GameObject Dialog;
	public GameObject Menu;

	private SKStateMachine<SceneControllerChemBasicsMenu> _machine;

	public override void Start ()
	{
		base.Start ();

		_machine = new SKStateMachine<SceneControllerChemBasicsMenu> (this, new ChemBasicsMenu_InitState ());
	}
}

/*
 * Runs the spawned Basics view. A click first sends the parent scene controller back to its menu
 * state, then moves this view's own machine to its cleanup state, which destroys the view.
 */
using UnityEngine;

public class CB01BasicsController : MonoBehaviour {

	SceneControllerCB01 parentController;
	private SKStateMachine<CB01BasicsController> _machine;

	// Use this for initialization
	void Start () {
		_machine = new SKStateMachine<CB01BasicsController> (this, new CB01_BasicsInitState ());
	}

	public void SetParentController (SceneControllerCB01 pc)
	{
		parentController = pc;
	}

	public void CleanUp ()
	{
		parentController.SwitchToMainMenu ();
		_machine.changeState<CB01_BasicsCleanUp> ();
	}

	void OnClick ()
	{
		CleanUp ();
	}
}

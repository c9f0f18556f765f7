/*
 * Starting state of the chemistry basics menu scene. On entry it shows the startup window if one
 * is assigned, and its exit does nothing.
 */
using UnityEngine;

public class ChemBasicsMenu_InitState : SKState<SceneControllerChemBasicsMenu> {

	public override void begin ()
	{
		if (_machine.context.startUpWindow) {
			UIWindow.Show (_machine.context.startUpWindow);
		}
	}
	
	public override void update (float deltaTime)
	{
		
	}
	
	public override void end ()
	{
	}
}

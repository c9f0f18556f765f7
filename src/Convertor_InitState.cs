/*
 * Starting state of SceneControllerConvertor. It shows the startup window on entry when one is
 * assigned.
 */
using UnityEngine;

public class Convertor_InitState : SKState<SceneControllerConvertor> {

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

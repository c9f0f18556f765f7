/*
 * Starting state of SceneControllerPSE. On entry it shows the startup window if one is assigned,
 * except when the build type is CHROME.
 */
using UnityEngine;

public class PSE_InitState : SKState<SceneControllerPSE> {

	public override void begin ()
	{
		if (_machine.context.startUpWindow && (GAME.GameBuild != GameBuildType.CHROME)) {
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

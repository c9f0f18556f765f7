/*
 * Menu state of the CB01 scene. Entering it shows the startup window, when one is set, and turns
 * the menu button on. Leaving hides that window and turns the button off, and each show or hide
 * callback logs.
 */
using UnityEngine;

public class CB01_InitState : SKState<SceneControllerCB01>
{

	public override void begin ()
	{
		if (_machine.context.startUpWindow) {
			UIWindow.ShowSimple (_machine.context.startUpWindow,() =>{
				Debug.Log("Show");
			});
		}
		NGUITools.SetActive (_machine.context.menuButton, true);	
	}

	public override void update (float deltaTime)
	{

	}

	public override void end ()
	{

		if (_machine.context.startUpWindow) {
			UIWindow.HideSimple (_machine.context.startUpWindow,() =>{
				Debug.Log("Hide");
			});
		}

		NGUITools.SetActive (_machine.context.menuButton, false);
	}
}

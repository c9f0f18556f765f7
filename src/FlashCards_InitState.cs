/*
 * Selection screen state of the flash cards scene. It shows the startup window on entry and hides
 * it on exit, each time only when a window is assigned, and each callback logs.
 */
using UnityEngine;

public class FlashCards_InitState : SKState<SceneControllerFlashCards>
{

	public override void begin ()
	{
		if (_machine.context.startUpWindow) {
			UIWindow.ShowSimple (_machine.context.startUpWindow, () => {
				Debug.Log("Selector Window Shown");
			});
		}
	}

	public override void update (float deltaTime)
	{

	}

	public override void end ()
	{
		if (_machine.context.startUpWindow) {
			UIWindow.HideSimple (_machine.context.startUpWindow,() =>{
				Debug.Log("Selector Window Hidden");
			});
		}
	}
}

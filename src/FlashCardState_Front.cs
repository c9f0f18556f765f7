/*
 * State for the card showing its front: entering it shows the Front panel, and leaving it hides
 * the panel again.
 */
using UnityEngine;

public class FlashCardState_Front : SKState<CardsControl> {

	public override void begin()
	{
		Debug.Log("Front State - Started");
            
		UIWindow.ShowSimple(_machine.context.Front, () => {
			Debug.Log("Front Shown");
		});

	}
	
	public override void update(float deltaTime)
	{
	}
	
	public override void end()
	{
		Debug.Log("Front State - Ended");

		UIWindow.HideSimple(_machine.context.Front, () => {
			
			Debug.Log("Front Hidden");
			
		});


	}
}

/*
 * State for the card showing its back: entering it rotates the card, shows the current back panel,
 * and then refreshes that panel's data.
 */
using UnityEngine;

public class FlashCardState_Back : SKState<CardsControl> {

	public override void begin()
	{

		_machine.context.RotateCard(true);
		
		// The data refresh runs in the show callback, after CurrentBack has been displayed.
		UIWindow.ShowSimple(_machine.context.CurrentBack, () =>
		                    {
			
			_machine.context.UpdateBacksideData();
			});

	}
	
	public override void update(float deltaTime)
	{
	}
	
	/// <summary>
	/// Rotates the card back and hides the same back panel that begin showed.
	/// </summary>
	public override void end()
	{
		_machine.context.RotateCard(false);

		UIWindow.HideSimple(_machine.context.CurrentBack, () => {
			
			Debug.Log("CurrentBack Hidden");
		});
	}
}

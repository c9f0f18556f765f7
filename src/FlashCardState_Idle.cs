/*
 * Resting state of the flash-card machine; entering and leaving it only write log lines.
 */
using UnityEngine;

public class FlashCardState_Idle : SKState<CardsControl> {
	
	public override void begin()
	{
		Debug.Log("Idle State - Started");
	}
	
	public override void update(float deltaTime)
	{
	}
	
	public override void end()
	{
		Debug.Log("Idle State - Ended");
	}
}

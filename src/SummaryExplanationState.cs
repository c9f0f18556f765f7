/*
 * Explanation mode of SummaryDataControl's machine: entering sets State to explanation and
 * rebuilds the table for itemToExplain; leaving does nothing.
 */
using UnityEngine;

public class SummaryExplanationState : SKState<SummaryDataControl> {

	public override void begin ()
	{
		_machine.context.State = SummaryDataControl.SummaryDataState.explanation;
		_machine.context.UpdateContent (PSEControl.CurrentElement);
		Debug.Log ("We are in explanation state!");
	}
	
	public override void update(float deltaTime)
	{
	}

	public override void end ()
	{
		
		
	}
}

/*
 * Summary mode of SummaryDataControl's machine: entering sets State to summary and rebuilds the
 * rows for the current element; leaving does nothing.
 */
using UnityEngine;

public class SummaryDefaultState : SKState<SummaryDataControl> {

	public override void begin ()
	{
		_machine.context.State = SummaryDataControl.SummaryDataState.summary;
		_machine.context.UpdateContent (PSEControl.CurrentElement);
		Debug.Log ("We are in the summary state!");
	}
	
	public override void update(float deltaTime)
	{
	}

	public override void end ()
	{


	}
}

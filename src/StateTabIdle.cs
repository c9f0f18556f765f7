/*
 * Resting state of the DataUIControl machine: entering re-shows the tab menu, and leaving only
 * logs.
 */
using UnityEngine;

public class StateTabIdle : SKState<DataUIControl> {

	public StateTabIdle() {
	}

	public override void begin () {
		NGUITools.SetActive(_machine.context.dataUIMenu, true);
	}
	
	public override void update(float deltaTime)
	{
	}

	public override void end () {
		Debug.Log("Idle deactivated");
	}
}

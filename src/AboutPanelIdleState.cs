/*
 * Resting state of the AboutPanelControl machine: entering hides every panel; leaving only logs.
 */
using UnityEngine;

public class AboutPanelIdleState : SKState<AboutPanelControl> {

	public override void begin() {
		Debug.Log("Idle Started");
		_machine.context.HideAllPanels();
	}

	public override void update(float deltaTime) { }
	public override void end() {
		Debug.Log("Idle Ended");
	}
}

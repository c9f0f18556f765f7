/*
 * Help page state of the AboutPanelControl machine. Entering hides every panel, then shows only
 * the Help panel, marks its tab button active in black and scrolls its content back to the start.
 * Leaving hides the panel and marks the button inactive.
 */
using UnityEngine;

public class AboutPanelHelpState : SKState<AboutPanelControl> {

	public override void begin() {
		Debug.Log("help begin");

		_machine.context.HideAllPanels();
		NGUITools.SetActive(_machine.context.TabPanel["Help"], true);
		_machine.context.TabButton["Help"].GetComponent<ElementPanelButtonControl>().SetButtonActive(Color.black);
		_machine.context.TabPanel["Help"].GetComponentInChildren<UIDraggablePanel>().ResetPosition();
	}

	public override void update(float deltaTime) { }

	public override void end() {
		Debug.Log("help Ended");
		NGUITools.SetActive(_machine.context.TabPanel["Help"], false);
		_machine.context.TabButton["Help"].GetComponent<ElementPanelButtonControl>().SetButtonInactive();
	}
}

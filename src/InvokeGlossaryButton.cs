/*
 * On click, toggles the glossary, then hides the assigned data UI.
 */
using UnityEngine;

public class InvokeGlossaryButton : MonoBehaviour {

	public DataUIControl dataUIControl;

	void OnClick() {
		GLOSSARY.Pop();
		dataUIControl.HideDataUI();
	}
}

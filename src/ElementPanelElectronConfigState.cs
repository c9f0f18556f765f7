using UnityEngine;

/// <summary>
/// This state class receives and shows the element's electron configuration panel within the element description UI
/// It is called when the "Electron Config" tab in ElementPanelUIControl is selected
/// </summary>
public class ElementPanelElectronConfigState : SKState<ElementPanelControl>, IUpdatableData
{
	public ElementPanelElectronConfigState ()
	{
	}

	/// <summary>
	/// Both TabPanel and TabButton are looked up with the key "Electrons", not the tab caption, so
	/// the entries must use that key.
	/// </summary>
	public override void begin()
	{
		NGUITools.SetActive(_machine.context.TabPanel["Electrons"], true);
		_machine.context.TabPanel["Electrons"].GetComponentInChildren<UIDraggablePanel>().ResetPosition();
		
		_machine.context.TabButton["Electrons"].GetComponent<ElementPanelButtonControl>().SetButtonActive(Color.black);
		
		UpdateData(PSEControl.CurrentElement);
	}
	
	public override void update (float deltaTime)
	{
	}

	public override void end()
	{
		Debug.Log("Electrons Ended");
		NGUITools.SetActive(_machine.context.TabPanel["Electrons"], false);
		_machine.context.TabButton["Electrons"].GetComponent<ElementPanelButtonControl>().SetButtonInactive();
	}
	
	/// <summary>
	/// The table is filled first and then repositioned. The scroll reset comes last, so it sees the
	/// new row layout.
	/// </summary>
	public void UpdateData (string element)
	{
		_machine.context.TabPanel["Electrons"].GetComponent<ElectronConfigDataControl>().UpdateData (element);
		_machine.context.TabPanel["Electrons"].GetComponentInChildren<UITable>().Reposition();
		_machine.context.TabPanel["Electrons"].GetComponentInChildren<UIDraggablePanel>().ResetPosition();
	}
}

using UnityEngine;

/// <summary>
/// This state class receives and shows the element's properties panel within the element description UI
/// It is called when the "Properties" tab in ElementPanelUIControl is selected
/// </summary>
public class ElementPanelPropertiesState : SKState<ElementPanelControl>, IUpdatableData
{
	public ElementPanelPropertiesState ()
	{
	}

	/// <summary>
	/// Here the tab button is marked active before the scroll reset. The panel is still activated
	/// first, and the data is loaded last.
	/// </summary>
	public override void begin()
	{
		Debug.Log("Properties begin");
		
		NGUITools.SetActive(_machine.context.TabPanel["Properties"], true);

		_machine.context.TabButton["Properties"].GetComponent<ElementPanelButtonControl>().SetButtonActive(Color.black);
		_machine.context.TabPanel["Properties"].GetComponentInChildren<UIDraggablePanel>().ResetPosition();
		
		UpdateData(PSEControl.CurrentElement);
	}
	
	public override void update (float deltaTime)
	{
	}

	public override void end()
	{
		Debug.Log("Properties Ended");
		NGUITools.SetActive(_machine.context.TabPanel["Properties"], false);
		_machine.context.TabButton["Properties"].GetComponent<ElementPanelButtonControl>().SetButtonInactive();
	}
	
	/// <summary>
	/// The data control rebuilds the rows, Reposition lays them out, and ResetPosition then returns
	/// the scroll to the start of the new content.
	/// </summary>
	public void UpdateData(string element)
	{
		_machine.context.TabPanel["Properties"].GetComponent<PropertiesTabDataControl>().UpdateData(element);
		_machine.context.TabPanel["Properties"].GetComponentInChildren<UITable>().Reposition();
		_machine.context.TabPanel["Properties"].GetComponentInChildren<UIDraggablePanel>().ResetPosition();
	}
}

using UnityEngine;

/// <summary>
/// This state class receives and shows the element's comparison panel within the element description UI
/// It is called when the "Compare" tab in ElementPanelUIControl is selected
/// </summary>
public class ElementPanelCompareState : SKState<ElementPanelControl>, IUpdatableData
{
	public ElementPanelCompareState ()
	{
	}

	/// <summary>
	/// Opens the tab before loading data: the panel is activated and its scroll reset, the tab
	/// button is marked active, then the current element is loaded.
	/// </summary>
	public override void begin()
	{
		Debug.Log("Compare begin");
		
		NGUITools.SetActive(_machine.context.TabPanel["Compare"], true);
		_machine.context.TabPanel["Compare"].GetComponentInChildren<UIDraggablePanel>().ResetPosition();
		
		_machine.context.TabButton["Compare"].GetComponent<ElementPanelButtonControl>().SetButtonActive(Color.black);
		
		UpdateData(PSEControl.CurrentElement);
	}
	
	public override void update (float deltaTime)
	{
	}
	
	public override void end()
	{
		Debug.Log("Compare Ended");
		NGUITools.SetActive(_machine.context.TabPanel["Compare"], false);
		_machine.context.TabButton["Compare"].GetComponent<ElementPanelButtonControl>().SetButtonInactive();
	}
	
	/// <summary>
	/// Only the tab's data control is refreshed here. Unlike the other tabs, there is no table
	/// Reposition or scroll reset afterwards.
	/// </summary>
	public void UpdateData(string element)
	{
		_machine.context.TabPanel["Compare"].GetComponent<CompareTabDataControl>().UpdateData(element);
	}
}

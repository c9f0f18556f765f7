using UnityEngine;

/// <summary>
/// This state class receives and shows the element's summary panel within the element description UI
/// It is called when the "Summary" tab in ElementPanelUIControl is selected
/// </summary>
public class ElementPanelSummaryState : SKState<ElementPanelControl>, IUpdatableData
{
	public ElementPanelSummaryState ()
	{
	}

	public override void begin()
	{
		Debug.Log("Summary begin");
		
		NGUITools.SetActive(_machine.context.TabPanel["Summary"], true);
		_machine.context.TabButton["Summary"].GetComponent<ElementPanelButtonControl>().SetButtonActive(Color.black);
		_machine.context.TabPanel["Summary"].GetComponentInChildren<UIDraggablePanel>().ResetPosition();

		UpdateData(PSEControl.CurrentElement);
	}
	
	public override void update (float deltaTime)
	{
		Debug.Log("In Update");
		reason();
	}

	public override void end()
	{
		Debug.Log("Summary Ended");
		NGUITools.SetActive(_machine.context.TabPanel["Summary"], false);
		_machine.context.TabButton["Summary"].GetComponent<ElementPanelButtonControl>().SetButtonInactive();
	}
	
	/// <summary>
	/// The data control also refreshes the electron configuration. Reposition and the scroll reset
	/// follow so the new rows are laid out before scrolling.
	/// </summary>
	public void UpdateData(string element)
	{
		_machine.context.TabPanel["Summary"].GetComponent<SummaryTabDataControl>().UpdateData(element);
		_machine.context.TabPanel["Summary"].GetComponentInChildren<UITable>().Reposition();
		_machine.context.TabPanel["Summary"].GetComponentInChildren<UIDraggablePanel>().ResetPosition();
	}
	
	public override void reason()
	{
		Debug.Log("In Reason");
	}
}

using UnityEngine;

/// <summary>
/// This state class receives and shows the element's description panel within the element description UI
/// It is called when the "Description" tab in ElementPanelUIControl is selected
/// </summary>
public class ElementPanelDescriptionState : SKState<ElementPanelControl>, IUpdatableData
{
	public ElementPanelDescriptionState ()
	{
	}

	/// <summary>
	/// The scroll is reset here and again in UpdateData, because the rebuilt table changes the
	/// content size.
	/// </summary>
	public override void begin()
	{
		NGUITools.SetActive(_machine.context.TabPanel["Description"], true);
		_machine.context.TabPanel["Description"].GetComponentInChildren<UIDraggablePanel>().ResetPosition();
		
		_machine.context.TabButton["Description"].GetComponent<ElementPanelButtonControl>().SetButtonActive(Color.black);
		
		UpdateData(PSEControl.CurrentElement);
	}
	
	public override void update (float deltaTime)
	{
	}

	public override void end()
	{
		Debug.Log("Description Ended");
		NGUITools.SetActive(_machine.context.TabPanel["Description"], false);
		_machine.context.TabButton["Description"].GetComponent<ElementPanelButtonControl>().SetButtonInactive();
	}
	
	/// <summary>
	/// Order matters: the data control fills the table first, Reposition lays out the new rows, and
	/// only then is the scroll reset against the laid-out content.
	/// </summary>
	public void UpdateData(string element)
	{
		_machine.context.TabPanel["Description"].GetComponent<DescriptionDataControl>().UpdateData(element);
		_machine.context.TabPanel["Description"].GetComponentInChildren<UITable>().Reposition();
		_machine.context.TabPanel["Description"].GetComponentInChildren<UIDraggablePanel>().ResetPosition();
	}
}

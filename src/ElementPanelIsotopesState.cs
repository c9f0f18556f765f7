using UnityEngine;

/// <summary>
/// This state class receives and shows the element's isotopes panel within the element description UI
/// It is called when the "Isotopes" tab in ElementPanelUIControl is selected
/// </summary>
public class ElementPanelIsotopesState : SKState<ElementPanelControl>, IUpdatableData
{
	public ElementPanelIsotopesState ()
	{
	}

	/// <summary>
	/// The panel is activated before the data is loaded, so the table and scroll calls in
	/// UpdateData act on an active object.
	/// </summary>
	public override void begin()
	{
		NGUITools.SetActive(_machine.context.TabPanel["Isotopes"], true);
		_machine.context.TabPanel["Isotopes"].GetComponentInChildren<UIDraggablePanel>().ResetPosition();
		
		_machine.context.TabButton["Isotopes"].GetComponent<ElementPanelButtonControl>().SetButtonActive(Color.black);
		
		UpdateData(PSEControl.CurrentElement);
	}
	
	public override void update (float deltaTime)
	{
	}

	public override void end()
	{
		Debug.Log("Isotopes Ended");
		NGUITools.SetActive(_machine.context.TabPanel["Isotopes"], false);
		_machine.context.TabButton["Isotopes"].GetComponent<ElementPanelButtonControl>().SetButtonInactive();
	}
	
	/// <summary>
	/// Order matters: the rows are built, then Reposition lays them out, then the scroll resets
	/// against the resulting content.
	/// </summary>
	public void UpdateData (string element)
	{
		_machine.context.TabPanel["Isotopes"].GetComponent<IsotopesDataControl>().UpdateData(element);
		_machine.context.TabPanel["Isotopes"].GetComponentInChildren<UITable>().Reposition();
		_machine.context.TabPanel["Isotopes"].GetComponentInChildren<UIDraggablePanel>().ResetPosition();
	}
}

/*
 * Specialises the flash card controller for the chemical element deck: side refreshes go to the
 * panels' components, and a preset name picks the back panel of the same name.
 */
using UnityEngine;

public class ChemicalElementsCardsControl : CardsControl
{
	public ChemicalElementsCardsControl()
	{
	
	}
	
	void Start () 
	{
	}
		
	public override void UpdateBacksideData()
	{
		CurrentBack.GetComponent<BacksideControl>().UpdateData();
	}
	
	protected override void UpdateFrontsideData()
	{
		Front.GetComponent<FrontsideControl>().UpdateData();
	}	
	
	/// <summary>
	/// Names outside the five cases are ignored; a listed name with no panel of that name makes the
	/// indexer throw.
	/// </summary>
	void OnPresetChange(string selection)
	{
		Debug.Log("Current preset: " + selection);
		
		switch(selection)
		{
		case "Default":
			CurrentBack = backsidePanels["Default"];
			break;
			
		case "Latin Names":
			CurrentBack = backsidePanels["Latin Names"];
			break;
			
		case "English Names":
			CurrentBack = backsidePanels["English Names"];
			break;
			
		case "Element Type":
			CurrentBack = backsidePanels["Element Type"];
			break;
			
		case "Oxidation States":
			CurrentBack = backsidePanels["Oxidation States"];
			break;
			
		default:
			break;
		}
	}
	

}

/*
 * Specialises the flash card controller for the amino-acid deck: side refreshes go to the panels'
 * own components, and a preset name picks the back panel of that name.
 */
using UnityEngine;

public class AminoacidsCardsControl : CardsControl
{
	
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
	/// Names outside the two cases are ignored; a listed name with no panel of that name makes the
	/// indexer throw.
	/// </summary>
	void OnPresetChange(string selection)
	{
		switch(selection)
		{
		case "Default":
			CurrentBack = backsidePanels["Default"];
			break;
			
		case "Details":
			CurrentBack = backsidePanels["Details"];
			break;
			
		default:
			break;
		}
	}
	

}

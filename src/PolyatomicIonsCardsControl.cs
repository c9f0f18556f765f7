/*
 * Card controller for polyatomic ions: it refreshes the front and the chosen back panel and
 * switches the back panel between the "Default" and "Details" presets.
 */
using UnityEngine;

public class PolyatomicIonsCardsControl : CardsControl {
	// Use this for initialization
	void Start () {
		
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
	/// Names other than "Default" and "Details" are ignored. A listed name missing from
	/// backsidePanels makes the indexer throw.
	/// </summary>
	void OnPresetChange(string selection)
	{
		
		switch(selection) {
			
		case "Default":
			CurrentBack = backsidePanels["Default"];
			break;
		case "Details":
			CurrentBack = backsidePanels["Details"];
			break;
		}
		
	}
}

/*
 * Card controller for periodic-table sets: it refreshes the front and the chosen back panel and
 * switches the back panel by preset name.
 */
using UnityEngine;

public class PeriodicTableCardsControl : CardsControl {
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
	/// Only "Default" and "Details" change CurrentBack; any other string leaves it unchanged. Each
	/// name must be a key in backsidePanels or the indexer throws.
	/// </summary>
	void OnPresetChange(string selection)
	{
		
		Debug.Log("Current preset: " + selection);
		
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

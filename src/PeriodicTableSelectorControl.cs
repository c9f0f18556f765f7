/*
 * Fills a selector grid with one button per periodic-table element set and records each set's
 * position for prev/next stepping in the SelectorControls base.
 */
using UnityEngine;
using System.Collections.Generic;

public class PeriodicTableSelectorControl : SelectorControls {

	/// <summary>
	/// Entries are "prefix$name". Only the name after '$' is used, and positions come from list
	/// order, not the prefix. For example, "0006$Chalcogens" gets index 3.
	/// </summary>
	private string[] gridElements = new string[] {
		"0001$Alkali Metals", 
		"0002$Alkaline Earth Metals", 
		"0006$Chalcogens", 
		"0007$Halogens", 
		"0008$Inert Gases", 
		"0009$Semimetalics", 
		"0020$Other Metals", 
		"0021$Transition Metals", 
		"0022$Artificial Elements", 
		"0023$Radioactive Elements", 
		"0024$Ferromagnetic Elements", 
		"0025$Noble Metals",  
		"0026$Nonmetals", 
		"0040$Lanthanides",  
		"0041$S Block",  
		"0042$P Block",  
		"0043$D Block",  
		"0044$F Block"

	}; 
	
	//Populate the Grid with buttons that represent its element according to name and position within the Grid
	protected override void Populate()
	{

		foreach(string ge in gridElements) {
			GameObject tempobj = NGUITools.AddChild(gridRoot.gameObject, gridItemPrefab);
			// Splits on the '$' character; index 1 is the set name.
			string[] elementEntry = ge.Split("$"[0]);
			
			// The button's name is the set name so OnClick can read it back as CurrentElement.
			tempobj.name = elementEntry[1];
			UILabel uiLabel = tempobj.GetComponentInChildren<UILabel>();
			
			uiLabel.text = elementEntry[1];
			
			UIEventListener.Get(tempobj).onClick = OnClick;
		}

		
		//Create Dictionary for elementSymbol
		int i = 1;
		foreach(string ge in gridElements) {
			string[] elementEntry = ge.Split("$"[0]);
			// Names must be unique, as Dictionary.Add throws on duplicates. The two maps are
			// inverses with positions 1 to 18.
			dElementSymbol.Add(elementEntry[1], i);
			++i;	
		}
		
		//Create Dictionary for index
		i = 1;
		foreach(string ge in gridElements) {
			string[] elementEntry = ge.Split("$"[0]);
			dElementIndex.Add(i, elementEntry[1]);
			++i;	
		}

	}
	

	//Button clicking Event Handler.
	void OnClick(GameObject go)
	{
		// Setting CurrentElement is what drives the card to the clicked set.
		cardsControl.CurrentElement = go.name;
	}

}

/*
 * Fills a selector grid with one button per polyatomic ion and builds the name-to-position maps
 * used by the base class's prev/next buttons. Clicking a button makes that ion the card's current
 * element. The names here must match the keys of the ion formula and detail tables on the back
 * panels.
 */
using UnityEngine;
using System.Collections.Generic;

public class PolyatomicIonsSelectorControl : SelectorControls {

	/// <summary>
	/// Entries are "prefix$name". The prefix happens to equal the 1-based position, e.g.
	/// "0003$nitrite" is 3, but Populate counts list order rather than reading it.
	/// </summary>
	private string[] gridElements = new string[] {
		"0001$hydrogen sulfite", 
		"0002$hypochlorite", 
		"0003$nitrite", 
		"0004$chromate", 
		"0005$phosphate", 
		"0006$nitrate", 
		"0007$cyanide", 
		"0008$hydroxide", 
		"0009$permanganate", 
		"0010$dichromate", 
		"0011$hydrogen sulfate", 
		"0012$carbonate", 
		"0013$chlorite", 
		"0014$acetate", 
		"0015$hydrogen carbonate", 
		"0016$ammonium", 
		"0017$chlorate", 
		"0018$hydrogen phosphate", 
		"0019$oxalate", 
		"0020$perchlorate", 
		"0021$dihydrogen phosphate", 
		"0022$sulfite", 
		"0023$sulfate", 
		"0024$silicate", 
		"0025$phosphite"

	}; 
	
	//Populate the Grid with buttons that represent its element according to name and position within the Grid
	protected override void Populate()
	{

		foreach(string ge in gridElements) {
			GameObject tempobj = NGUITools.AddChild(gridRoot.gameObject, gridItemPrefab);
			// Index 1 after splitting on '$' is the ion name, which may contain spaces such as
			// "hydrogen sulfite".
			string[] elementEntry = ge.Split("$"[0]);
			
			// Naming the button after the ion lets OnClick pass go.name straight to
			// CurrentElement.
			tempobj.name = elementEntry[1];
			UILabel uiLabel = tempobj.GetComponentInChildren<UILabel>();
			
			uiLabel.text = elementEntry[1];
			
			UIEventListener.Get(tempobj).onClick = OnClick;
		}

		
		//Create Dictionary for elementSymbol
		int i = 1;
		foreach(string ge in gridElements) {
			string[] elementEntry = ge.Split("$"[0]);
			// Positions run from 1 to 25. Next/prev in the base class step through this order, and
			// a duplicate name would make Add throw.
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
		// Assigning CurrentElement selects the clicked ion for the card.
		cardsControl.CurrentElement = go.name;
	}

}

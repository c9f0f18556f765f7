/*
 * Builds the element selector from ChemDB's list: each element gets its 1-based position in both
 * inherited lookups and a grid button named after it. Clicking a button makes that string the
 * card's current element.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChemicalElementsSelectorControl : SelectorControls
{

	protected override void Populate()
	{
		
		List<string> elements = new List<string>();
		elements = ChemDB.GetListOfElements();
		
		int count = 1;
		foreach(string element in elements)
		{
			// A repeated element in the list would make Add throw.
			dElementSymbol.Add(element,count);
			
			count++;	
		}
		
		count = 1;
		foreach(string element in elements)
		{
			dElementIndex.Add(count,element);
			count++;
			
		}
		
	
		foreach(string g in elements)
		{
			GameObject go = NGUITools.AddChild(gridRoot.gameObject, gridItemPrefab);
			go.name = g;
		
			UILabel gLabel = go.GetComponentInChildren<UILabel>();
			gLabel.text = g;
			
			UIEventListener.Get(go).onClick = OnClick;
			
			
		}
		

	}
	
	void OnClick(GameObject go)
	{
		
		cardsControl.CurrentElement = go.name;
	}
}

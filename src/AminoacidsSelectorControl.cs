/*
 * Fills the selector grid with one clickable button per amino acid, and records each name's
 * 1-based position in both directions in the inherited lookup dictionaries. A click hands the
 * button's name to the card controller, which drives the card from there.
 */
using UnityEngine;

public class AminoacidsSelectorControl : SelectorControls
{
	string[] gridElements = new string[] {
		 "0001$Alanine"
		,"0002$Arginine"
		,"0003$Asparagine"
		,"0004$Aspartate/Aspartic Acid"
		,"0005$Cysteine"
		,"0006$Glutamine"
		,"0007$Glutamate/Glutamic Acid"
		,"0008$Glycine"
		,"0009$Histidine"
		,"0010$Isoleucine"
		,"0011$Leucine"
		,"0012$Lysine"
		,"0013$Methionine"
		,"0014$Phenylalanine"
		,"0015$Proline"
		,"0016$Serine"
		,"0017$Threonine"
		,"0018$Tryptophan"
		,"0019$Tyrosine"
		,"0020$Valine"
		,"0021$Asparagine/Aspartic Acid"
		,"0022$Glutamine/Glutamic Acid"
		
	};
	
	protected override void Populate()
	{
		foreach(string g in gridElements)
		{
			GameObject go = NGUITools.AddChild(gridRoot.gameObject, gridItemPrefab);
			// Splitting on '$' keeps the text after it, e.g. "0004$Aspartate/Aspartic Acid" gives
			// "Aspartate/Aspartic Acid", which also becomes the object name read by OnClick.
			string[] parts = g.Split("$"[0]);
			go.name = parts[1];
			
			UILabel gLabel = go.GetComponentInChildren<UILabel>();
			gLabel.text = parts[1];
			
			UIEventListener.Get(go).onClick = OnClick;
		}
		
		int count = 1;
		foreach(string element in gridElements)
		{
			string[] parts = element.Split("$"[0]);
			dElementSymbol.Add(parts[1],count);
			count++;	
		}
		
		count = 1;
		foreach(string element in gridElements)
		{
			string[] parts = element.Split("$"[0]);
			dElementIndex.Add(count,parts[1]);
			count++;
			
		}
		
	}
	
	void OnClick(GameObject go)
	{
		cardsControl.CurrentElement = go.name;
	}
}

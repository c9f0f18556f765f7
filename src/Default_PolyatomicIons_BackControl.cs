/*
 * Shows the formula of the selected polyatomic ion on the card's back. A fixed table maps ion
 * names to formula strings, and UpdateData looks up CardsControl's current name in it.
 */
using UnityEngine;
using System.Collections.Generic;

public class Default_PolyatomicIons_BackControl : BacksideControl {

	public CardsControl cardsControl;
	public UILabel ionSymbol;

	/// <summary>
	/// Keys must match, character for character, the names used by PolyatomicIonsSelectorControl.
	/// Those names become CurrentElement.
	/// </summary>
	Dictionary<string, string> lookupPolyatomicIons;

	/// <summary>
	/// Filled in the constructor, so the table exists before Awake or UpdateData can run on this
	/// instance.
	/// </summary>
	public Default_PolyatomicIons_BackControl() {
		
		Dictionary<string,string> tempdict = new Dictionary<string, string>();
		
		tempdict.Add("hydrogen sulfite", "HSO{3}{-}");
		tempdict.Add("hypochlorite", "ClO{-}");
		tempdict.Add("nitrite", "NO{2}{-}");
		tempdict.Add("chromate", "CrO{4}[2]{-}");
		tempdict.Add("phosphate", "PO{4}[3]{-}");
		tempdict.Add("nitrate", "NO{3}{-}");
		tempdict.Add("cyanide", "CN{-}");
		tempdict.Add("hydroxide", "OH{-}");
		tempdict.Add("permanganate", "MnO{4}{-}");
		tempdict.Add("dichromate", "Cr{2}O{7}[2]{-}");
		tempdict.Add("hydrogen sulfate", "HSO{4}{-}");
		tempdict.Add("carbonate", "CO{3}[2]{-}");
		tempdict.Add("chlorite", "ClO{2}{-}");
		// Acetate's value holds two alternative formulas joined by " or ", and both are shown.
		tempdict.Add("acetate", "CH{3}COO{-} or C{2}H{3}O{2}{-}");
		tempdict.Add("hydrogen carbonate", "HCO{3}{-}");
		tempdict.Add("ammonium", "NH{4}{+}");
		tempdict.Add("chlorate", "ClO{3}{-}");
		tempdict.Add("hydrogen phosphate", "HPO{4}[2]{-}");
		tempdict.Add("oxalate", "C{2}O{4}[2]{-}");
		tempdict.Add("perchlorate", "ClO{4}{-}");
		tempdict.Add("dihydrogen phosphate", "H{2}PO{4}{-}");
		tempdict.Add("sulfite", "SO{3}[2]{-}");
		tempdict.Add("sulfate", "SO{4}[2]{-}");
		tempdict.Add("silicate", "SiO{3}[2]{-}");
		tempdict.Add("phosphite", "PO{3}[3]{-}");

		lookupPolyatomicIons =	tempdict;
		
		
	}
	
	void Awake()
	{
		cardsControl = NGUITools.FindInParents<CardsControl>(gameObject);
	}
	
	public override void UpdateData ()
	{
		Debug.Log(cardsControl.CurrentElement);
		
		string currentElement = cardsControl.CurrentElement;
		
		// The dictionary indexer throws KeyNotFoundException if the current name is not in the
		// table.
		ionSymbol.text=  lookupPolyatomicIons[currentElement];
		
		
		
	}
}

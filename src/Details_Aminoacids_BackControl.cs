/*
 * Shows a text detail for the current card item on the back panel, looked up by exact,
 * case-sensitive name in a table built when the component is constructed. Its entries hold
 * chemical formulas and, for one ion, a short preparation and reaction note, all in the label's
 * markup.
 */
using UnityEngine;
using System.Collections.Generic;

public class Details_Aminoacids_BackControl : BacksideControl
{
	public		CardsControl	cardsControl;
	public UILabel ionDetails;
	
	Dictionary<string,string> lookupAminoacidDetail;
	
	/// <summary>
	/// Built in the constructor so the table exists before Awake; any duplicate key here would
	/// throw while the component is created.
	/// </summary>
	public Details_Aminoacids_BackControl()
	{
		Dictionary<string,string> d = new Dictionary<string, string>();
		// Text markup such as {2} and [->] is passed to the label as is. Keys are lower-case ion
		// names, then the amino-acid deck's names with each acid's molecular formula.
		d.Add("hydrogen sulfite","Preparation\nSO{2} + NaOH [->] NaHSO{3}\n\nConjugate base of H{2}SO{3}\nH{2}SO{3} {->} HSO{3}{-} + H{+}\n\nHSO{3}{-} is a weak acidic species, conjugate base is the sulfite ion, SO{3}[2]{-}:\nHSO{3}{-} {->} SO{3}[2]{-} + H{+}");
		d.Add("hypochlorite","ClO{-}");
		d.Add("nitrite","NO{2}{-}");
		d.Add("chromate","CrO{4}{-}");
		d.Add("phosphate","PO{4}{-}");
		d.Add("nitrate","NO{3}{-}");
		d.Add("cyanide","CN{-}");
		d.Add("hydroxide","OH{-}");
		d.Add("permanganate","MnO{4}{-}");
		d.Add("dichromate","Cr{2}O{7}{-}");
		d.Add("hydrogen sulfate","HSO{4}{-}");
		d.Add("carbonate","CO{3}{-}");
		d.Add("chlorite","ClO{2}{-}");
		d.Add("acetate","CH{3}COO{-} or C{2}H{3}O{2}{-}");
		d.Add("hydrogen carbonate","HCO{3}{-}");
		d.Add("ammonium","NH{4}{+}");
		d.Add("chlorate","ClO{3}{-}");
		d.Add("hydrogen phosphate","HPO{4}{-}");
		d.Add("oxalate","C{2}O{4}{2}{-}");
		d.Add("perchlorate","ClO{4}{-}");
		d.Add("dihydrogen phosphate","H{2}PO{4}{-}");
		d.Add("sulfite","SO{3}[2]{-}");
		d.Add("sulfate","SO{4}[2]{-}");
		d.Add("silicate","SiO{3}[2]{-}");
		d.Add("phosphite","PO{3}[3]{-}");
		// These keys must match the amino-acid selector's item names character for character,
		// slash included, e.g. "Aspartate/Aspartic Acid".
		d.Add("Alanine","C{3}H{7}NO{2}");
		d.Add("Arginine","C{6}H{14}N{4}O{2}");
		d.Add("Asparagine","C{4}H{8}N{2}O{3}");
		d.Add("Aspartate/Aspartic Acid","C{4}H{7}NO{4}");
		d.Add("Cysteine","C{3}H{7}NO{2}S");
		d.Add("Glutamine","C{5}H{10}N{2}O{3}");
		d.Add("Glutamate/Glutamic Acid","C{5}H{9}NO{4}");
		d.Add("Glycine","C{2}H{5}NO{2}");
		d.Add("Histidine","C{6}H{9}N{3}O{2}");
		d.Add("Isoleucine","C{6}H{13}NO{2}");
		d.Add("Leucine","C{6}H{13}NO{2}");
		d.Add("Lysine","C{6}H{14}N{2}O{2}");
		d.Add("Methionine","C{5}H{11}NO{2}S");
		d.Add("Phenylalanine","C{9}H{11}NO{2}");
		d.Add("Proline","C{5}H{9}NO{2}");
		d.Add("Serine","C{3}H{7}NO{3}");
		d.Add("Threonine","C{4}H{9}NO{3}");
		d.Add("Tryptophan","C{11}H{12}N{2}O{2}");
		d.Add("Tyrosine","C{9}H{11}NO{3}");
		d.Add("Valine","C{5}H{11}NO{2}");
		// The two combined entries list both possible formulas joined by "or".
		d.Add("Asparagine/Aspartic Acid","C{4}H{8}N{2}O{3} or C{4}H{7}NO{4}");
		d.Add("Glutamine/Glutamic Acid","C{5}H{10}N{2}O{3} or C{5}H{9}NO{4}");
		lookupAminoacidDetail = d;
	}
	
	void Awake()
	{
		// Found by walking up the parents, so this panel must sit under a CardsControl for
		// UpdateData to work.
		cardsControl = NGUITools.FindInParents<CardsControl>(this.gameObject);
	}
	
	public override void UpdateData()
	{
		Debug.Log(cardsControl.CurrentElement);
		// A name missing from the table makes the indexer throw KeyNotFoundException rather than
		// show nothing.
		string e = cardsControl.CurrentElement;
		// Every item of the deck is one of the keys above.
		ionDetails.text = lookupAminoacidDetail[e];	
	}
}

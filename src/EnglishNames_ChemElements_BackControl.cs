/*
 * Fills the English-names back with the current element's symbol and the English name ChemDB
 * returns for it, refreshed on each UpdateData.
 */
using UnityEngine;


public class EnglishNames_ChemElements_BackControl : BacksideControl
{
	public CardsControl cardsControl;
	public GameObject elementSymbolGroup;
	public UILabel elementSymbol;
	public UILabel elementEnglishName;
	
	void Awake()
	{
		cardsControl = NGUITools.FindInParents<CardsControl>(this.gameObject);
	}	
	
	public override void UpdateData()
	{
		
		string e = cardsControl.CurrentElement;
		
		elementSymbol.text = e;
		elementEnglishName.text = ChemDB.GetElementPropertyRaw(e,ElementProperty.ENGLISH_NAME);
	}
}

/*
 * Fills the Latin-names back with the current element's symbol and its Latin name from ChemDB,
 * logging the element on each refresh.
 */
using UnityEngine;

public class LatinNames_ChemElements_BackControl : BacksideControl
{

	public CardsControl cardsControl;
	public GameObject elementSymbolGroup;
	public UILabel elementSymbol;
	public UILabel elementLatinName;
	
	void Awake()
	{
		cardsControl = NGUITools.FindInParents<CardsControl>(this.gameObject);
	}	
	
	public override void UpdateData()
	{
		Debug.Log(cardsControl.CurrentElement);
		
		string e = cardsControl.CurrentElement;
		
		elementSymbol.text = e;
		elementLatinName.text = ChemDB.GetElementPropertyRaw(e,ElementProperty.LATIN_NAME);
	}
}

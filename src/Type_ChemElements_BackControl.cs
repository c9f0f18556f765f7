/*
 * Fills the element-type back with the current element's symbol and English name, plus the type
 * name and type colour ChemDB gives for it, the colour tinting a sprite.
 */
using UnityEngine;

public class Type_ChemElements_BackControl : BacksideControl
{
	public CardsControl cardsControl;
	public GameObject elementSymbolGroup;
	public UILabel elementSymbol;
	public UILabel elementEnglishName;
	public UILabel elementType;
	public UISprite elementTypeColor;
	
	void Awake()
	{
		cardsControl = NGUITools.FindInParents<CardsControl>(this.gameObject);
	}	
	
	public override void UpdateData()
	{
		string e = cardsControl.CurrentElement;
		elementSymbol.text = e;
		elementEnglishName.text = ChemDB.GetElementPropertyRaw(e,ElementProperty.ENGLISH_NAME);
		elementType.text = ChemDB.GetElementNameType(e);
		elementTypeColor.color = ChemDB.GetElementColorType(e);
	}
}

/*
 * Fills the default back of an element card with the symbol and the properties ChemDB holds for
 * it, and shifts the symbol group left in proportion to the symbol's length.
 */
using UnityEngine;

public class Default_ChemElements_BackControl : BacksideControl
{
	public CardsControl cardsControl;
	public GameObject elementSymbolGroup;
	public UILabel elementSymbol;
	public UILabel elementEnglishName;
	public UILabel elementLatinName;
	public UILabel elementElectronConfig;
	public UILabel elementAtomicNumber;
	public UILabel elementType;
	public UISprite elementTypeColor;
	public UILabel elementOxidationStates;
 
	
	void Awake()
	{
		cardsControl = NGUITools.FindInParents<CardsControl>(this.gameObject);
	}	
	
	public override void UpdateData()
	{
		Debug.Log(cardsControl.CurrentElement);
		
		string e = cardsControl.CurrentElement;
		
		char[] ca = e.ToCharArray();
		
		// slide the element name
		Vector3 v = new Vector3((-ca.Length)*(25),elementSymbolGroup.transform.localPosition.y,elementSymbolGroup.transform.localPosition.z);
		
		// The x offset is -25 per character, e.g. "Fe" gives -50, while y and z are kept.
		elementSymbolGroup.transform.localPosition  = v;
		
		elementSymbol.text = e;
		elementEnglishName.text = ChemDB.GetElementPropertyRaw(e,ElementProperty.ENGLISH_NAME);
		elementElectronConfig.text = ChemDB.GetElementPropertyRaw(e,ElementProperty.ELECTRON_CONFIGURATION);
		elementAtomicNumber.text = ChemDB.GetElementPropertyRaw(e,ElementProperty.ATOMIC_NUMBER);
		elementType.text = ChemDB.GetElementNameType(e);
		elementLatinName.text = ChemDB.GetElementPropertyRaw(e,ElementProperty.LATIN_NAME);
		elementTypeColor.color = ChemDB.GetElementColorType(e);

		string oxidationStates = ChemDB.GetElementPropertyRaw(e,ElementProperty.OXIDATION_STATES);

		// The raw value is split on '|' and each part is put on its own line ending in a newline,
		// e.g. "+2|+3" becomes the two lines +2 and +3.
		string[] os = oxidationStates.Split("|"[0]);
		
		string states = string.Empty;
		foreach(string s in os)
		{
			states += s +"\n";
		}
		
		elementOxidationStates.text =  states;
	}
}

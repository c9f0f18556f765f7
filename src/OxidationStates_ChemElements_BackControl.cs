/*
 * Fills the oxidation-states back with the current element's symbol, its English name and its
 * oxidation states from ChemDB, one state per line.
 */
using UnityEngine;

public class OxidationStates_ChemElements_BackControl : BacksideControl
{
	public CardsControl cardsControl;

	public UILabel elementSymbol;
	public UILabel elementEnglishName;
	public UILabel elementOxidationStates;

	void Awake()
	{
		cardsControl = NGUITools.FindInParents<CardsControl>(this.gameObject);
	}	
	
	
	public override void UpdateData()
	{
		string e = cardsControl.CurrentElement;

		elementSymbol.text = e;
		elementEnglishName.text = ChemDB.GetElementPropertyRaw(e,ElementProperty.ENGLISH_NAME);

		string oxidationStates = ChemDB.GetElementPropertyRaw(e,ElementProperty.OXIDATION_STATES);
		string[] states = oxidationStates.Split("|"[0]);
		
		if(states.Length == 0)
		{
			elementOxidationStates.text = "N/A";
		}
		else
		{
			// Each '|'-separated part gets its own line, e.g. "+2|+3" yields +2 and +3, each
			// followed by a newline.
			string stateLines = string.Empty;
			foreach(string s in states)
			{
				stateLines += s +"\n";
			}
			
			elementOxidationStates.text =  stateLines;
		}
	}
}

/*
 * Fills the labels with the element's symbol and its year of discovery from ChemDB, once, on
 * Start. Blank cards are not handled separately.
 */
using UnityEngine;

 public class DiscoveryYearCardControl : MonoBehaviour {

	public Card card;
	public UILabel symbol;
	public UILabel year;

	private bool Initialized = false;
	
	// Use this for initialization
	void Start () 
	{
		if (!Initialized)
		{
			symbol.text = card.GetSymbol ();
			year.text = ChemDB.GetElementYearOfDiscovery (symbol.text);

			Initialized = true;
		}
	}
}

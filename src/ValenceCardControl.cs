/*
 * Shows the element's symbol and its valence text from ChemDB, once, on Start. Blank cards clear
 * both labels and show AC or LA, chosen by the card name.
 */
using UnityEngine;

 public class ValenceCardControl : MonoBehaviour {

	public Card card;
	public UILabel symbol;
	public UILabel valence;
	public UILabel blank;
	private bool Initialized = false;

	// Use this for initialization
	void Start () 
	{
		if (!Initialized)
		{
			if (card.blank) {
				symbol.text = string.Empty;
				valence.text = string.Empty;
				if (card.gameObject.name == "AC")
				{
					blank.text = "AC\n";
				} else if (card.gameObject.name == "LA")
				{
					blank.text = "LA\n";
				}
			} else {
				symbol.text = card.GetSymbol ();

				// The raw text is shown as it is, without parsing.
				valence.text = ChemDB.GetElementPropertyRaw (symbol.text, ElementProperty.VALENCE);
			}

			Initialized = true;
		}
	}
}

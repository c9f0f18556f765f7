/*
 * Shows an element's symbol, atomic index and type colour from ChemDB, once, on Start. Blank cards
 * clear the labels, hide the colour sprite and show AC or LA, chosen by the card name.
 */
using UnityEngine;

 public class CrystalStructureCardControl : MonoBehaviour {
	public Card card;
	public UISprite background;
	public UISprite color;
	public UILabel symbol;
	public UILabel index;
	public UILabel blank;

	private bool Initialized = false;

	void Start()
	{
		if (!Initialized)
		{
			if(card.blank)
			{
				symbol.text = string.Empty;
				color.alpha = 0f;
				index.text = string.Empty;
				if (card.gameObject.name == "AC")
				{
					blank.text = "AC\n";
				} else if (card.gameObject.name == "LA")
				{
					blank.text = "LA\n";
				}

			} else {
				symbol.text = card.GetSymbol ();
				color.color = ChemDB.GetElementColorType (symbol.text);
				index.text = ChemDB.GetElementIndex (symbol.text).ToString ();
			}
			Initialized = true;
		}
	}
}

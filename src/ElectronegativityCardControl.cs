/*
 * Shows the element's symbol and stretches a bar sprite upward by its electronegativity, once, on
 * Start. The value comes from ChemDB already as a number. Blank cards clear the symbol, hide the
 * sprite and show AC or LA, chosen by the card name.
 */
using UnityEngine;

 public class ElectronegativityCardControl : MonoBehaviour {

	public Card card;
	public UILabel symbol;
	public UISprite radius;
	public UILabel blank;
	private bool Initialized = false;

	// Use this for initialization
	void Start () 
	{
		if (!Initialized)
		{
			if (card.blank) {
				symbol.text = string.Empty;
				radius.alpha = 0f;
				if (card.gameObject.name == "AC")
				{
					blank.text = "AC\n";
				} else if (card.gameObject.name == "LA")
				{
					blank.text = "LA\n";
				}
			} else {
				var radiusScale = new Vector3 (0f, 0f, 0f);

				symbol.text = card.GetSymbol ();
				var electronegativity = ChemDB.GetElementElectronegativity (symbol.text);
				
				if (electronegativity != 0f) {
					// The offset is only 0.01, so the height is nearly proportional to the value:
					// 2.0 gives 100.01.
					var temp = 50 * electronegativity + 0.01f;
					radiusScale.x = radius.transform.localScale.x;
					radiusScale.y = temp;
					
					radius.transform.localScale = radiusScale;
				} else {
					radiusScale.x = radius.transform.localScale.x;
					radiusScale.y = 0.01f;
					
					radius.transform.localScale = radiusScale;
				}
			}
			Initialized = true;
		}
	}
}

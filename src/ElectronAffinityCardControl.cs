/*
 * Shows the element's symbol and stretches a bar sprite upward by its electron affinity, once, on
 * Start. The bar keeps its current width. Blank cards clear the symbol, hide the sprite and show
 * AC or LA, chosen by the card name.
 */
using System.Globalization;
using UnityEngine;

 public class ElectronAffinityCardControl : MonoBehaviour {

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
				var valueText = ChemDB.GetElementProperty (symbol.text, ElementProperty.ELECTRON_AFFINITY);
				float val = 0f;
				// A failed parse leaves val at 0.
				float.TryParse (valueText, NumberStyles.Float, CultureInfo.InvariantCulture, out val);
				
				if (val != 0f) {
					// For example, an affinity of 100 gives 0.531 * 100 + 10 = 63.1 as the bar
					// height.
					var temp = 0.531f * val + 10;
					radiusScale.x = radius.transform.localScale.x;
					radiusScale.y = temp;
					
					radius.transform.localScale = radiusScale;
				} else {
					radiusScale.x = radius.transform.localScale.x;
					// A zero or unparsed value flattens the bar to 0.01.
					radiusScale.y = 0.01f;
					
					radius.transform.localScale = radiusScale;
				}
			}

			Initialized = true;
		}
	}
}

/*
 * Shows the element's symbol and scales a round sprite by its covalent radius, once, on Start.
 * Blank cards clear the symbol, hide the sprite and show AC or LA, chosen by the card name.
 */
using System.Globalization;
using UnityEngine;

 public class CovalentRadiusCardControl : MonoBehaviour {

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
				var valueText = ChemDB.GetElementProperty (symbol.text, ElementProperty.COVALENT_RADIUS);
				float val = 0f;
				// A failed parse leaves val at 0.
				float.TryParse (valueText, NumberStyles.Float, CultureInfo.InvariantCulture, out val);
				
				if (val != 0f) {
					// For example, a radius of 100 gives 0.7253886 * 100 + 10 ≈ 82.54 on both x
					// and y.
					var temp = 0.7253886f * val + 10;
					radiusScale.x = temp;
					radiusScale.y = temp;
					
					radius.transform.localScale = radiusScale;
				} else {
					// A zero value swaps in the "nn" sprite and keeps the existing scale.
					radius.spriteName = "nn";
				}
			}

			Initialized = true;
		}
	}
}

/*
 * Shows the element's symbol and stretches a bar sprite upward by its boiling point, once, on
 * Start. The bar keeps its width from its current scale. Blank cards clear the symbol, hide the
 * sprite and show AC or LA, chosen by the card name.
 */
using System.Globalization;
using UnityEngine;

 public class BoilingPointCardControl : MonoBehaviour {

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
				var rawValue = ChemDB.GetElementPropertyRaw (symbol.text, ElementProperty.BOILING_POINT);
				// Only the first space-separated token is parsed, so text after the number is
				// ignored. A failed parse leaves val at 0.
				var tokens = rawValue.Split (' ');
				Debug.Log ("BP: " + tokens[0]);
				float val = 0f;
				float.TryParse (tokens[0], NumberStyles.Float, CultureInfo.InvariantCulture, out val);
				
				if (val != 0f) {
					// For example, 1000 gives 0.03270703 * 1000 + 10 ≈ 42.71 as the bar height.
					var temp = 0.03270703f * val + 10;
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

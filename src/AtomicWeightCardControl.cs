/*
 * Shows the element's symbol and stretches a bar sprite upward by its atomic weight, once, on
 * Start. The bar keeps its current width. Blank cards clear the symbol, hide the sprite and show
 * AC or LA, chosen by the card name.
 */
using System.Globalization;
using UnityEngine;

 public class AtomicWeightCardControl : MonoBehaviour {

	public Card card;
	public UILabel symbol;
	public UISprite radius;
	public UILabel blank;
	public UIWidget hover;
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

				var radiusScale = new Vector3 (0f, 0f, 1f);

				symbol.text = card.GetSymbol ();
				var rawValue = ChemDB.GetElementPropertyRaw (symbol.text, ElementProperty.ATOMIC_WEIGHT);
				float val = 0f;
				// A failed parse leaves val at 0, so unreadable text takes the zero branch.
				float.TryParse (rawValue, NumberStyles.Float, CultureInfo.InvariantCulture, out val);
				
				if (val != 0f) {
					// For example, a weight of 100 gives 0.6354 * 100 + 10 = 73.54 as the bar
					// height.
					var temp = 0.6354f * val + 10;
					radiusScale.x = radius.transform.localScale.x;
					radiusScale.y = temp;
					
					radius.transform.localScale = radiusScale;
				} else {
					radiusScale.x = radius.transform.localScale.x;
					// A zero or unparsed weight flattens the bar to 0.01 high.
					radiusScale.y = 0.01f;
					
					radius.transform.localScale = radiusScale;
				}
			}

			Initialized = true;
		}
	}
}

/*
 * Shows the element's symbol and stretches a bar sprite upward by its melting point, once, on
 * Start. The bar keeps its width. Blank cards clear the symbol, hide the sprite and show AC or LA,
 * chosen by the card name.
 */
using System.Globalization;
using UnityEngine;

 public class MeltingPointCardControl : MonoBehaviour {

	public Card card;
	public UILabel symbol;
	public UISprite radius;
	public UILabel blank;
	public UISprite background;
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
				var rawValue = ChemDB.GetElementPropertyRaw (symbol.text, ElementProperty.MELTING_POINT);
				// Only the first space-separated token is read.
				var tokens = rawValue.Split (' ');
				
				float val = 0f;
				// The parse result is kept so a failure can be logged with the symbol. Both a
				// failed parse and a zero value flatten the bar to 0.01.
				bool parsed = float.TryParse (tokens[0], NumberStyles.Float, CultureInfo.InvariantCulture, out val);

				if(parsed)
				{
					if (val != 0f) {
						// The height is 0.04 per unit plus a base of 40: 1000 gives 40 + 40 = 80.
						// These are the same slope and base as the "Melting Point" entry in
						// PropertiesCardControl.
						var temp = 0.01f * val * 4 + 40;
						radiusScale.x = radius.transform.localScale.x;
						radiusScale.y = temp;
						
						radius.transform.localScale = radiusScale;
					} else {
						radiusScale.x = radius.transform.localScale.x;
						radiusScale.y = 0.01f;
						
						radius.transform.localScale = radiusScale;
					}
				}
				else
				{
					Debug.Log ("Not succeded for: " + symbol.text);
					radiusScale.x = radius.transform.localScale.x;
					radiusScale.y = 0.01f;
					
					radius.transform.localScale = radiusScale;
				}

			}
			Initialized = true;
		}
	}
}

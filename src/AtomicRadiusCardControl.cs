/*
 * Fills an element card with its symbol and scales a round sprite by the element's atomic radius,
 * once, on Start. Blank cards clear the symbol, hide the sprite and show AC or LA, chosen by the
 * card object's name.
 */
using UnityEngine;

 public class AtomicRadiusCardControl : MonoBehaviour {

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

				var radiusScale = new Vector3 (0f, 0f, 1f);
			
				symbol.text = card.GetSymbol ();
				float val = ChemDB.GetElementAtomicRadius (symbol.text);
				
				if (val != 0f) {
					// Linear size with a base of 10: a radius of 1.0 gives 41.916 + 10 = 51.916 on
					// both x and y.
					var temp = 41.916f * val + 10;
					radiusScale.x = temp;
					radiusScale.y = temp;
					
					radius.transform.localScale = radiusScale;
				} else {
					// A zero radius gets a fixed 64 scale and the "nn" sprite.
					var temp = 64f;
					radiusScale.x = temp;
					radiusScale.y = temp;
					
					radius.transform.localScale = radiusScale;
					radius.spriteName = "nn";
				}
			}

			Initialized = true;
		}
	}
}

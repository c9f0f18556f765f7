/*
 * Shows an element's symbol, atomic index and type colour, read from ChemDB once on Start. Blank
 * AC and LA cards clear both labels and hide the background and colour sprites. Awake saves the
 * starting background colour, so ResetBackgroundColor can undo what UpdateBackground sets.
 */
using UnityEngine;

 public class ClassificationCardControl : MonoBehaviour {

	public Card card;
	public UILabel index;
	public UILabel symbol;
	public UILabel blank;
	public UISprite background;
	public UISprite color;
	public Color initBackgroundColor;
	private bool Initialized = false;

	void Awake()
	{
		initBackgroundColor = background.color;
	}

	// Use this for initialization
	void Start () 
	{
		if (!Initialized)
		{
			if(card.blank)
			{
				symbol.text = string.Empty;
				index.text = string.Empty;
				if (card.gameObject.name == "AC")
				{
					blank.text = "AC\n";
					background.alpha = 0f;
					color.alpha = 0f;
				} else if (card.gameObject.name == "LA")
				{
					blank.text = "LA\n";
					background.alpha = 0f;
					color.alpha = 0f;
				}
			} else {
				symbol.text = card.GetSymbol ();
				color.color = ChemDB.GetElementColorType (symbol.text);
				index.text = ChemDB.GetElementIndex (symbol.text).ToString ();
			}

			Initialized = true;
		}
	}

	public void UpdateBackground(Color c)
	{
		background.color = c;
		// Dark text goes on the highlight. ResetBackgroundColor restores fixed white and yellow,
		// not colours saved from the labels.
		symbol.color = Color.black;
		index.color = Color.black;
	}

	public void ResetBackgroundColor()
	{
		background.color = initBackgroundColor;
		symbol.color = Color.white;
		index.color = Color.yellow;
	}

}

using UnityEngine;

public class StateCardStateControl : MonoBehaviour 
{
	public Card card;
	
	public UISprite stateColor;
    public UILabel symbol;
	public UILabel blank;
	
	private bool Initialized = false;

	// Use this for initialization
	void Start () 
    {
		// ***************** ELEMENT STATE *****************
		if (!Initialized)
		{
			if(card.blank)
			{
				symbol.text = string.Empty;
				stateColor.alpha = 0f;
				// Both placeholder branches keep the state colour at alpha 0; AC also sets it
				// black.
				if (card.gameObject.name == "AC")
				{
					blank.text = "AC\n";
					stateColor.color = Color.black; 
				}  else if (card.gameObject.name == "LA")
				{
					blank.text = "LA\n";
					stateColor.alpha = 0f;
				}
			} else {
				symbol.text = card.GetSymbol ();
				
				// This gets the color that describes the STATE ( Solid, Liquid, Gas etc. )
				stateColor.color = ChemDB.GetElementStateColor (symbol.text);
			}
			Initialized = true;
		}
	}

	// Update our state when our temperature changes
	public void UpdateState()
	{
		// If we have a symbol label and the card is not a placeholder
		if(symbol != null && !(card.gameObject.name == "AC") && !(card.gameObject.name == "LA") )
		{
			// This gets the color that describes the STATE ( Solid, Liquid, Gas etc. )
			stateColor.color = ChemDB.GetElementStateColor (symbol.text);
		}
	}
}

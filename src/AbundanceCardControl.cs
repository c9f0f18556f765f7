using System.Globalization;
using UnityEngine;
using Vectrosity;

 public class AbundanceCardControl : MonoBehaviour {

	public Card card;
	public UILabel symbol;
	public UISprite radius;

	private bool Initialized = false;

	private ElementProperty ep = ElementProperty.PERCENTAGE_IN_UNIVERSE;
	private float factor;
	private string circle;
	private Vector3 blankScale;

	void Awake()
	{
		// The circle's sprite and scale as the card was made, for a value that follows a zero.
		circle = radius.spriteName;
		blankScale = radius.transform.localScale;
	}

	void OnEnable()
	{
		// Subscribing here and unsubscribing in OnDisable keeps a disabled card from redrawing;
		// Initialized is cleared so the next draw reads fresh data.
		Messenger<ElementProperty>.AddListener ("AbundanceChanged", OnAbundanceChange);
		Initialized = false;
	}

	void OnDisable()
	{
		Messenger<ElementProperty>.RemoveListener ("AbundanceChanged", OnAbundanceChange);
	}

	void OnAbundanceChange(ElementProperty e)
	{
		ep = e;
		// Clearing the flag first is what lets Initialize run again; without it a second abundance
		// choice would be ignored. Start picks the factor of the new property.
		Initialized = false;
		Start ();
	}

	void Initialize()
	{
		if (!Initialized)
		{
			var radiusScale = new Vector3 (0f, 0f, 0f);
			symbol.text = card.GetSymbol ();
			// The raw string ends in the "%" that GetElementPropertyRaw appends; it is cut off
			// before parsing.
			var rawValue = ChemDB.GetElementPropertyRaw (symbol.text, ep);
			float val = 0f;
			float.TryParse (rawValue.TrimEnd ('%'), NumberStyles.Float, CultureInfo.InvariantCulture, out val);
			
			// Zero, missing and unparsable values all land here and show the "X" sprite instead of
			// a circle.
			if (val != 0f) {
				// The +10 keeps the smallest nonzero value visible, for example factor 1.8421053
				// and val 10 give a scale of 28.42.
				var temp = factor * val + 10;
				radiusScale.x = temp;
				radiusScale.y = temp;
				
				radius.transform.localScale = radiusScale;
				radius.spriteName = circle;
			} else {
				radius.transform.localScale = blankScale;
				radius.spriteName = "X";
			}
			Initialized = true;
		}
	}
	// Use this for initialization
	void Start () 
	{
		Initialized = false;
		// The factor follows the property; OnAbundanceChange runs this again for a new one.
		if (ep == ElementProperty.PERCENTAGE_IN_UNIVERSE)
			factor = 1.8421053f;
		if (ep == ElementProperty.PERCENTAGE_IN_SUN)
			factor =  42 / 22.5f;
		if(ep == ElementProperty.PERCENTAGE_IN_METEORITES)
			factor =  42 / 147f;
		if(ep == ElementProperty.PERCENTAGE_IN_EARTHS_CRUST)
			factor =  0.32857144f;
		if (ep == ElementProperty.PERCENTAGE_IN_OCEANS)
			factor = 0.07857143f;
		if (ep == ElementProperty.PERCENTAGE_IN_HUMANS)
			factor = 0.16428572f;
		Initialize ();
	}
}

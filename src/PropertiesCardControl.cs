/*
 * One card view that can show any of eight properties, drawn either as a vertical bar or as a
 * round sprite. Awake fills a table of slope A and offset B, keyed by display name. Init sets the
 * symbol, or the blank AC/LA look, once. SetProperty takes a display name, reads the element's
 * value from ChemDB by the symbol label that Init fills, and passes it with that name's A and B to
 * SetBar or SetRadius. Those methods show one shape, hide the other and scale it to A * value + B.
 */
using System.Globalization;
using UnityEngine;
using System.Collections.Generic;

 public class PropertiesCardControl : MonoBehaviour {
	
	public Card card;
	public UILabel symbol;
	public UISprite radius;
	public UISprite bar;
	public UILabel blank;
	public UISprite background;
	private bool Initialized = false;

	public enum PROPERTY
	{
		ATOMIC_WEIGTH,
		ELECTRONEGATIVITY,
		ATOMIC_RADIUS,
		ELECTRON_AFFINITY
	}

	/// <summary>
	/// Slope A and offset B of the linear size mapping for one property.
	/// </summary>
	public class PropertyParameters
	{
		public PropertyParameters(float a, float b)
		{
			A = a;
			B = b;
		}

		public float A {get;set;}
		public float B {get;set;}
	}

	/// <summary>
	/// Each case in SetProperty looks this table up with its own string, so a renamed key makes
	/// that lookup throw KeyNotFoundException.
	/// </summary>
	Dictionary<string, PropertyParameters> parameters = new Dictionary<string, PropertyParameters>();

	public void Awake()
	{
		// Dictionary.Add throws on a duplicate key, so these entries must stay distinct.
		parameters.Add("Atomic Weight", new PropertyParameters(0.5054f, 10));
		parameters.Add("Electronegativity", new PropertyParameters(50f, 0.01f));
		parameters.Add ("Electron Affinity", new PropertyParameters(0.531f, 10));
		parameters.Add("Covalent Radius", new PropertyParameters(0.7253886f, 10));
		parameters.Add("Van der Waals", new PropertyParameters(0.5032f, 10));
		parameters.Add ("Boiling Point", new PropertyParameters (0.03270703f, 10));
		parameters.Add("Melting Point", new PropertyParameters (0.04f, 40));
		parameters.Add("Atomic Radius", new PropertyParameters (41.916f, 10));
	}

	public void Init()
	{
		if(!Initialized)
		{
			// A blank card named neither AC nor LA only has its symbol cleared, and its sprites
			// stay visible.
			if(card.blank)
			{
				symbol.text = string.Empty;

				if (card.gameObject.name == "AC")
				{
					blank.text = "AC\n";
					background.alpha = 0f;
					radius.alpha = 0f;
					bar.alpha = 0f;
				} else if (card.gameObject.name == "LA")
				{
					blank.text = "LA\n";
					background.alpha = 0f;
					radius.alpha = 0f;
					bar.alpha = 0f;
				}
			} else
			{
				symbol.text = card.GetSymbol ();
			}
			Initialized = true;
		}
	}

	/// <summary>
	/// Hides the radius sprite so only the bar shows. For example, p = 2 with A = 50 and B = 0.01
	/// gives a height of 100.01. A zero value gives 0.01.
	/// </summary>
	public void SetBar(float p, float a, float b)
	{
		radius.alpha = 0f;
		bar.alpha = 1f;
		if (p != 0f) {
			var temp = a * p + b;
			bar.transform.SetScaleY(temp);
		} else {
			bar.transform.SetScaleY(0.01f);
		}
	}

	/// <summary>
	/// Hides the bar so only the circle shows, and scales it evenly on x and y. For example, p =
	/// 100 with A = 0.5032 and B = 10 gives 60.32. A zero value gives 0.01.
	/// </summary>
	public void SetRadius(float p, float a, float b)
	{
		bar.alpha = 0f;
		radius.alpha = 1f;
		if (p != 0f) {
			var temp = a * p + b;
			radius.transform.SetScaleXY(temp, temp);
		} else {
			radius.transform.SetScaleXY(0.01f, 0.01f);
		}
	}

	public void SetProperty(string property)
	{
		// A name with no case here does nothing, and the previously drawn shape stays. Weight,
		// electronegativity and atomic radius come from ChemDB as numbers. Melting and boiling
		// point are parsed from their raw text, and the rest from property text.
		switch (property)
		{
		case "Atomic Weight":
			SetBar (ChemDB.GetElementAtomicMass (symbol.text), parameters["Atomic Weight"].A, parameters["Atomic Weight"].B);
			break;
		case "Electronegativity":
			SetBar (ChemDB.GetElementElectronegativity (symbol.text), parameters["Electronegativity"].A, parameters["Electronegativity"].B);
			break;
		case "Electron Affinity":
			SetBar (GetPropertyValue(symbol.text, ElementProperty.ELECTRON_AFFINITY), parameters["Electron Affinity"].A, parameters["Electron Affinity"].B);
			break;
		case "Covalent Radius":
			SetRadius (GetPropertyValue(symbol.text, ElementProperty.COVALENT_RADIUS), parameters["Covalent Radius"].A, parameters["Covalent Radius"].B);
			break;
		case "Van der Waals":
			SetRadius (GetPropertyValue(symbol.text, ElementProperty.VAN_DER_WAALS_RADIUS), parameters["Van der Waals"].A, parameters["Van der Waals"].B);
			break;
		case "Atomic Radius":
			SetRadius (ChemDB.GetElementAtomicRadius(symbol.text), parameters["Atomic Radius"].A, parameters["Atomic Radius"].B);
			break;
		case "Melting Point":
			SetBar (GetPropertyValueRaw(symbol.text, ElementProperty.MELTING_POINT), parameters["Melting Point"].A, parameters["Melting Point"].B);
			break;
		case "Boiling Point":
			SetBar (GetPropertyValueRaw(symbol.text, ElementProperty.BOILING_POINT), parameters["Boiling Point"].A, parameters["Boiling Point"].B);
			break;
		}
	}

	/// <summary>
	/// Returns 0 when the text does not parse, which SetBar and SetRadius draw as 0.01.
	/// </summary>
	private float GetPropertyValue(string element, ElementProperty ep)
	{
		float val = 0f;
		var propertyText = ChemDB.GetElementProperty (element, ep);
		float value = 0f;
		bool check = float.TryParse (propertyText, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		
		if (check) {
			val = value;
		}			
		
		return val;
	}

	private float GetPropertyValueRaw(string element, ElementProperty ep)
	{
		float val = 0;
		var propertyText = ChemDB.GetElementPropertyRaw (element, ep);
		// Only the first space-separated token is parsed, so text after it is ignored. A failed
		// parse returns 0.
		var str = propertyText.Split (' ');
		float value = 0f;
		bool check = float.TryParse (str[0], NumberStyles.Float, CultureInfo.InvariantCulture, out value);
		
		if (check) {
			val = value;
		}			
		
		return val;
	}
}

/*
 * Logs every element's van der Waals radius from ChemDB as lines of {"symbol",radius}.
 */
using UnityEngine;

public class ExtractRadiusFromChemDB : MonoBehaviour 
{
	void Start () 
	{
		string rings = string.Empty;
		for (int index = 1; index <= ChemDB.ElementCount; index++)
		{
			var symbol = ChemDB.GetElementSymbol(index);
			var rawRadius = ChemDB.GetElementPropertyRaw(symbol, ElementProperty.VAN_DER_WAALS_RADIUS);
			// Only the first space-separated token of the raw value is kept as the radius.
			var tokens = rawRadius.Split(' ');
			rings += "{\"" + symbol + "\"," + tokens[0].Trim() + "},\n";
		}

		Debug.Log (rings);
	}
}

using UnityEngine;

public class ExtractRadiusFromChemDB : MonoBehaviour 
{
	void Start () 
	{
		string rings = string.Empty;
		// Walks indices 1 through 118 and keeps the first space-separated token of each radius.
		for (int index = 1; index < 119; index++)
		{
			var name = ChemDB.GetElementSymbol(index);
			var radius = ChemDB.GetElementPropertyRaw(name, ElementProperty.VAN_DER_WAALS_RADIUS);
			var rad = radius.Split(' ');
			rings += "{\"" + name + "\"," + rad[0].Trim() + "},\n";
		}

		Debug.Log (rings);
	}
}

/*
 * Loads unit descriptions, keyed by symbol, from a text asset in Awake. Access goes through a
 * static accessor that finds the UnitDB component on the GameObject named "Convertor" and caches
 * it.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnitDB : MonoBehaviour {

	private static UnitDB _i;
	public static UnitDB I
	{
		get
		{
			// The scene search only runs until a UnitDB has been cached. The "Convertor" object
			// must carry a UnitDB component.
			if(_i == null)
			{
				if(GameObject.Find("Convertor") == null)
				{
                    Debug.LogError("No GameObject named 'Convertor' found!");
                }
                _i = GameObject.Find("Convertor").GetComponent<UnitDB>();
			}
			return _i;
		}
	}

	public TextAsset UnitDatabaseTextAsset;
	
    public Dictionary<string, string> unitDB = new Dictionary<string, string>();

    void Awake()
    {
        PopulateBasicUnitDB();
    }

    void OnEnable()
	{
		LANGUAGE.onLanguageChange += OnLanguageChange;
	}

	void OnDisable()
	{
	   LANGUAGE.onLanguageChange -= OnLanguageChange;
	}
	
	void Start ()
	{
	}

	void OnLanguageChange()
	{
	}
	
	private void ConstructElementDataPath()
	{
	}


    private void PopulateBasicUnitDB()
    {
        // Each line must be "symbol|description"; a line without "|" is skipped, and a repeated
        // symbol makes Add throw.
        string[] lines = UnitDatabaseTextAsset.text.Split("\n"[0]);
        foreach (string line in lines)
        {
            // Only the first two fields are used, so "a|b|c" stores "b". Splitting on '\n' alone
            // leaves any trailing '\r' in the description.
            string[] data = line.Split("|"[0]);
            if (data.Length < 2) continue;
            unitDB.Add(data[0], data[1]);
        }
    }

    /// <summary>
    /// Symbols missing from the table get the fixed fallback text instead.
    /// </summary>
    public static string GetUnitDescription(string unit)
    {
        string unitDescription = "Description not yet available";
        if (I.unitDB.ContainsKey(unit))
        {
            unitDescription = I.unitDB[unit];
        }
        return unitDescription;
    }
}

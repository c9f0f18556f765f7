/*
 * Singleton that builds a map from element index to ChemElement on the first GetElementName call,
 * then answers names from that map.
 */
using UnityEngine;
using System.Collections.Generic;

public class PTE: Singleton<PTE>
{
    protected PTE() { }

    private bool initialized = false;

    private Dictionary<int, ChemElement> ElementMap = new Dictionary<int, ChemElement>();

	// Use this for initialization
	void Start ()
    {
	
	}

    public string GetElementName(int i)
    {
        if(!initialized)
        {
            Init();
        }

        string name = string.Empty;

        if(ElementMap.ContainsKey(i))
        {
            name = ElementMap[i].Name;
        }
        else
        {
            // An index missing from the map, such as a negative one or one at least
            // ChemDB.ElementCount, yields "N/A" instead of throwing.
            name = "N/A";
        }
        return name;
    }

    private void Init()
    {
        Debug.Log("INIT");

        if(initialized)
        {
            return;
        }

        for (int i = 0; i < ChemDB.ElementCount; i++)
        {
            string period = ChemDB.GetElementPropertyRaw(ChemDB.GetElementSymbol(i), ElementProperty.PERIOD);
            string group = ChemDB.GetElementPropertyRaw(ChemDB.GetElementSymbol(i), ElementProperty.GROUP);
           
            // int.Parse throws FormatException if a period or group value is not plain integer
            // text. The flag then stays false, so the next call retries, and Add throws on an
            // index that was already added.
            ElementMap.Add(i, new ChemElement(ChemDB.GetElementSymbol(i), 
                i, 
                int.Parse(period), 
                int.Parse(group)
                ));
        }

        initialized = true;

        foreach (KeyValuePair<int, ChemElement> e in ElementMap)
        {
            Debug.Log("k: " + e.Key + " v: " + e.Value.Name);
        }
    }
}

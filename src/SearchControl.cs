/*
 * Searches element names loaded from a text asset and lists the matches as result items. Start
 * fills searchDict from searchTextAsset. Each change of SearchFieldText clears the current items
 * and, for non-empty text, adds one SearchResultControl item for every name that contains the
 * text.
 */
using System;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;

public class SearchControl : MonoBehaviour
{
    public UIDraggablePanel dragPanel;
    public UITable resultsTable;
	public GameObject resultItemPrefab;
    private string mSearchFieldText;
    public TextAsset searchTextAsset;

    private Dictionary<string, string> searchDict = new Dictionary<string, string>();

	private List<GameObject> mResultList = new List<GameObject>();


	/// <summary>
	/// Setting an empty string clears the results and stores "Search..." in place of running a
	/// search; any other value runs one.
	/// </summary>
	public string SearchFieldText
	{
		get { return mSearchFieldText; }
		set
		{
			mSearchFieldText = value;
			if (mSearchFieldText != string.Empty)
			{
				OnSearchFieldChange();
			}
			else
			{
				mSearchFieldText = "Search...";
				CleanUp();
			}
		}
	}

	private void OnEnable ()
	{
	}

	private void OnSearchFieldChange()
	{
        UpdateResultsField();
	}

    private void UpdateResultsField()
    {
        CleanUp();

        if (SearchFieldText.Length > 0)
        {
            // Case-insensitive substring match on the name key, so typing "HY" matches a key
            // "Hydrogen"; results follow the dictionary's enumeration order.
            var filteredDict = searchDict.Where(p => p.Key.ToLower().Contains(SearchFieldText.ToLower()));
            var searchResults = filteredDict.ToList();

            Debug.Log("filtered count: " + searchResults.Count);
            foreach (var elem in searchResults)
            {
				GameObject item = NGUITools.AddChild(resultsTable.gameObject, resultItemPrefab);               
				// The item's name and label hold the element name, which SearchResultControl later
				// maps to a symbol on click.
				item.name = elem.Key;               
				SearchResultControl resultControl = item.GetComponent<SearchResultControl>();
				resultControl.Init(item.name);
				resultsTable.Reposition();
				mResultList.Add(item);
            }
        }
    }

	private void CleanUp()
	{
		if (mResultList.Count > 0)
		{
			foreach (var go in mResultList)
			{
				NGUITools.Destroy(go);
			}
		}
		// Clears and re-lays out the table even when there was nothing to destroy.
		mResultList.Clear();
		resultsTable.Reposition();
	}

	private void OnInputChanged(UIInput input)
	{
		SearchFieldText = input.text;
	}


	private void PopulateSearchDict(TextAsset ta)
    {
        // Each line has the form name_symbol, so "Neon_Ne" maps "Neon" to "Ne". A line without '_'
        // makes arr[1] throw, and a repeated name makes Add throw.
        string[] lines = ta.text.Split('\n');

        foreach (var line in lines)
        {
            string[] arr = line.Split('_');
            string name = arr[0];
            string symbol = arr[1];

            searchDict.Add(name, symbol);
        }
    }

	void Start () {	
        // Until Start has run the dictionary is empty, so searches find nothing.
        PopulateSearchDict(searchTextAsset);
	}

}

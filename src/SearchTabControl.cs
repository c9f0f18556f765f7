/*
 * Holds the search tab's text and mirrors it to a label; a change only logs.
 */
using UnityEngine;

public class SearchTabControl : MonoBehaviour {
	
	public UILabel input;
	private string searchField;

	public string SearchField {
		get { return searchField; }
		set { 
			if(searchField != value) {								
				searchField = value;
				input.text = value;				
				
				OnSearchFieldChange();
			}
		}
	}


	void Start () {

		// Writes the field directly, bypassing the setter, so this first value is not logged.
		searchField = "Search";
		input.text = searchField;
	}

	void OnSubmit() {
		Debug.Log("Search Field: " + SearchField);
	}

	void OnSearchFieldChange() {
		Debug.Log("Search Field: " + SearchField);
	}


}

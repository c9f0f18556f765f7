/*
 * Runs the glossary search. Awake loads term and definition pairs from a text asset into
 * glossaryDict, and Start adds one button per letter plus the delete and clear handlers. Each
 * rebuild destroys the result objects tracked in resultList, then adds one GlossaryResultPrefab
 * child per key that contains the query.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class ResultsControl : MonoBehaviour {

	public UIDraggablePanel dragResults;
	public UIGrid gridLetterButtonsI;

	public UILabel searchFieldLabel;
	private string searchFieldText;

	public string SearchFieldText {
		get{
			return searchFieldText;
		}
		// A non-empty value rebuilds the results, while an empty one only restores the
		// placeholder, so OnClear and OnDelete rebuild the table themselves.
		set{
			searchFieldText = value;
			if(searchFieldText != string.Empty) {
				OnSearchFieldChange();
			}
			else{
				searchFieldLabel.text = "Search...";
			}
		}
	}

	public GameObject DeleteButton;
	public GameObject ClearButton;

	public GameObject LetterPrefab;

	string[] EnglishAlphabet = new string[] {
		"A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z"
	};

	public GameObject ResultsTable;

	public GameObject GlossaryResultPrefab;

	public List<GameObject> resultList = new List<GameObject>();

	public TextAsset glossaryTextAsset;

	/// <summary>
	/// Keyed by term; Add throws on a repeated term, so each term may appear on only one line of
	/// the asset.
	/// </summary>
	Dictionary<string, string> glossaryDict = new Dictionary<string, string>();

	void Awake() {
		PopulateGlossaryDatabase(glossaryTextAsset);
	}

	void Start () {

		foreach(string letter in EnglishAlphabet) {
			GameObject button = NGUITools.AddChild(gridLetterButtonsI.gameObject, LetterPrefab);
			Vector3 pos = new Vector3(0f, 0f, -2f);
			button.transform.localPosition = pos;
			button.name = letter;
			button.GetComponentInChildren<UILabel>().text = letter;
			UIEventListener.Get(button).onClick += OnLetterClick;
		}

		UIEventListener.Get(DeleteButton).onClick += OnDelete;

		UIEventListener.Get(ClearButton).onClick += OnClear;
	

	}

	void OnClear(GameObject go) {
		Debug.Log("OnClear");
		SearchFieldText = string.Empty;
		searchFieldLabel.text = "Search...";
		UpdateResultsField();
		SpringPanel springpanel = dragResults.gameObject.GetComponent<SpringPanel>();

		if(springpanel) {
			// Springs the results panel back to the top if it has a SpringPanel.
			springpanel.target.y = 0f;
			springpanel.enabled = true;
		}
	}

	void OnDelete(GameObject go) {

		// searchFieldText starts null, so the null check keeps Length from throwing before any
		// letter is typed.
		if(SearchFieldText != null && SearchFieldText.Length > 0) {
			SearchFieldText = SearchFieldText.Remove(SearchFieldText.Length - 1);
			// If the shortened query is still non-empty, the setter has already rebuilt the table
			// and this rebuilds it again; if it became empty, this call is what clears the table.
			UpdateResultsField();
		}
		else { // clear out the searchfield
			OnClear(go);
		}
	}

	void OnLetterClick(GameObject go) {
		// Null plus a string gives the string, so the first letter works on the initial null;
		// letters are added in lowercase, so clicking A then C gives ac.
		SearchFieldText = SearchFieldText + go.GetComponentInChildren<UILabel>().text.ToLower();
	}

	void OnSearchFieldChange() {

		UpdateResultsField();
	}


	public void UpdateResultsField() {
		// clear out the table
		CleanUp();

		// The label shows the query, and the filter then reads the query back from the label; an
		// empty query puts the placeholder back.
		searchFieldLabel.text = SearchFieldText;

		if(searchFieldLabel.text.Length > 0) {

			// Case-sensitive substring match on keys, so the lowercase query only finds lowercase
			// parts of a key; for example, ac matches any key containing ac.
			List<KeyValuePair<string, string>> resultsList = glossaryDict.Where(p => p.Key.Contains(searchFieldLabel.text)).ToList();

			Debug.Log("filtered count: " + resultsList.Count);
			foreach(KeyValuePair<string, string> pair in resultsList) {
				
				GameObject glossaryResult = NGUITools.AddChild(ResultsTable, GlossaryResultPrefab);
				glossaryResult.name = pair.Key;
				// find the label with name key

				UILabel[] labels = glossaryResult.GetComponentsInChildren<UILabel>();
				foreach(UILabel label in labels) {
					if(label.name == "content") {
						label.text = pair.Value;
					}
					else if(label.name == "query") {
						label.text = pair.Key;
					}

				}

				ResultsTable.GetComponent<UITable>().Reposition();


			
				resultList.Add(glossaryResult);
				
				
				
			}
		}
		else{
			searchFieldLabel.text = "Search...";
		}

	}
	
	/// <summary>
	/// Destroys the old result list table items 
	/// </summary>
	private void CleanUp() {
		// clean up
		if(resultList.Count > 0) {
			foreach(GameObject old_result in resultList) {
				NGUITools.Destroy(old_result);
			}
		}
		resultList.Clear();
		ResultsTable.GetComponent<UITable>().Reposition();
	}

	void OnReset() {
		searchFieldLabel.text = "Search...";
	}

	private void PopulateGlossaryDatabase(TextAsset ta) {
			Debug.Log("populating glossary");
			string[] delimiters = {"\n"};
			string content = ta.text;
			string[] glossaryTerms = content.Split(delimiters[0][0]);
			
			foreach(string s in glossaryTerms) {
				// The first part is the term and the second its definition, and any later parts
				// are dropped; a line without an underscore, such as a blank one, is skipped.
				string[] termDef = s.Split("_"[0]);
				if(termDef.Length < 2) {
					continue;
				}
				string key = termDef[0]; // query
				string value = termDef[1]; // display on inner table cell
				glossaryDict.Add(key, value);
			}
			
		}
} // end class ResultsControl

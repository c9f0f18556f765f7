/*
 * Builds a grid of element-symbol buttons from ChemDB's element list and broadcasts
 * "UpdateFlashCard" with a symbol when one is clicked. Two maps record each symbol's 1-based
 * position in that list and the reverse. Prev and next buttons use them to step from the flash
 * card's current element to its neighbor and broadcast that symbol. The maps are filled in Start,
 * so stepping works only after Start has run.
 */
using UnityEngine;
using System.Collections.Generic;


public class SelectorControl : MonoBehaviour {
	
	public GameObject prev;
	public GameObject next;
	public UIGrid grid;
	public GameObject selectorElementPrefab;
	
	public FlashCardsControl fcc;
	
	public List<UIButton> elements = new List<UIButton>();
	
	/// <summary>
	/// Symbol to 1-based position in ChemDB's list; dElementInt below is the inverse map.
	/// </summary>
	public Dictionary<string, int> dElementString = new Dictionary<string, int>();
	public Dictionary<int, string> dElementInt = new Dictionary<int, string>();
	
	/// <summary>
	/// Handlers are added with += here and removed with -= in OnDisable, so toggling the object
	/// does not duplicate them.
	/// </summary>
	void OnEnable()
	{
		UIEventListener.Get(prev).onClick += OnPrevious;
		UIEventListener.Get(next).onClick += OnNext;
		
	}
	
	void OnDisable()
	{
		UIEventListener.Get(prev).onClick -= OnPrevious;
		UIEventListener.Get(next).onClick -= OnNext;
		
	}
	
	// Use this for initialization
	void Start () {
		PopulateSelector();
	}
	
	void PopulateSelector()
	{
		List<string> lstrSymbols = new List<string>();
		
		lstrSymbols = ChemDB.GetListOfElements();

		int count; 

		//Initialize Dictionary
		count = 1;
		// Add throws if ChemDB returns the same symbol twice.
		foreach(string e in lstrSymbols) {
			dElementString.Add(e, count);
			++count;
		}
		count = 1;
		foreach(string e in lstrSymbols) {
			dElementInt.Add(count, e);
			++count;
		}
		
		foreach (string symbol in lstrSymbols) {
			GameObject tempobj = NGUITools.AddChild(grid.gameObject, selectorElementPrefab);
			
			tempobj.name = symbol;
			UILabel uiLabel = tempobj.GetComponentInChildren<UILabel>();
			
			uiLabel.text = symbol;
			
			// Plain assignment replaces any click handler already on the new button.
			UIEventListener.Get(tempobj).onClick = OnClick;
		}
	}
	
	void OnClick(GameObject go)
	{
		Debug.Log("CLICK!");
		Messenger<string>.Broadcast("UpdateFlashCard", go.name);
	}
	
	void OnDoubleClick()
	{
	}
	
	/// <summary>
	/// Looks up the card's current symbol; the indexer throws if that symbol is not in the map.
	/// Position 1 has no predecessor, so nothing is broadcast there.
	/// </summary>
	void OnPrevious(GameObject go)
	{
		//get index of element
		int i = dElementString[fcc.currentElement];
		--i;
		if (i >= 1) {
			//get element symbol using i
			string symbol = dElementInt[i];
			
			//use element symbol to populate cards
			Messenger<string>.Broadcast("UpdateFlashCard", symbol);
		}
		
	}
	
	/// <summary>
	/// Steps forward one position and broadcasts only while the new position is at most 118. For
	/// example, position 118 stops here.
	/// </summary>
	void OnNext(GameObject go)
	{
		int i = dElementString[fcc.currentElement];
		++i;
		if (i <= 118) {
			string symbol = dElementInt[i];
			Messenger<string>.Broadcast("UpdateFlashCard", symbol);
		}
	}
	
	void OnSelectionChange(string selection)
	{
		Debug.Log("Selection: " + selection);
	}
	
	
}

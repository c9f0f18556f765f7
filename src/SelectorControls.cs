using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base selector: owns the prev/next buttons and the 1-based name/index maps that subclasses fill
/// in Populate.
/// </summary>
public class SelectorControls : MonoBehaviour {

	public GameObject Next;
	public GameObject Prev;
	public GameObject gridItemPrefab;
	public GameObject gridRoot;
	
	public CardsControl cardsControl;
	
	public Dictionary<string, int> dElementSymbol = new Dictionary<string, int>();
	public Dictionary<int, string> dElementIndex = new Dictionary<int, string>();
	
	void Awake () {
		
	}
	
	
	/// <summary>
	/// Handlers are added and removed with the component's enable state, so toggling it never
	/// stacks duplicate subscriptions.
	/// </summary>
	void OnEnable()
	{
		if(Next)
			UIEventListener.Get(Next).onClick += OnNextButtonClick;
		if(Prev)
			UIEventListener.Get(Prev).onClick += OnPrevButtonClick;
		
	}
	
	void OnDisable()
	{
		if(Next)
			UIEventListener.Get(Next).onClick -= OnNextButtonClick;
		if(Prev)
			UIEventListener.Get(Prev).onClick -= OnPrevButtonClick;
	}
	
	// Use this for initialization
	protected virtual void Start () {
		
		// Populate must fill dElementIndex with key 1 before the next line, or Start throws on an
		// empty selector.
		Populate();
		
		Debug.Log("Current Element: " + dElementIndex[1]);
		
		//assign currentelement of the flashcard
		
		cardsControl.CurrentElement = dElementIndex[1];
		
	}
	
	//Populates the empty Grid (child) with Grid item
	protected virtual void Populate()
	{
		
	}
	
	/// <summary>
	/// Index 1 is the first card; stepping back from it does nothing.
	/// </summary>
	void OnPrevButtonClick(GameObject go)
	{
		//get index of element
		int i = dElementSymbol[cardsControl.CurrentElement];
		--i;
		if (i >= 1) {
		//get element name using i
			string elementName = dElementIndex[i];

		//use element name to populate cards
			cardsControl.CurrentElement = elementName;
		}
	}
	
	/// <summary>
	/// Upper bound is the map size, so the last card stays put on Next; a current name not in the
	/// map throws.
	/// </summary>
	void OnNextButtonClick(GameObject go)
	{
		int i = dElementSymbol[cardsControl.CurrentElement];
		++i;
		if (i <= dElementSymbol.Count) {
			string elementName = dElementIndex[i];
			cardsControl.CurrentElement = elementName;
		}
	}
}

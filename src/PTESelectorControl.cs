/*
 * Lists group names in a selector grid and lets the user step through them with previous and next
 * buttons. Each entry's text after '$' is its display name; the grid objects keep the full entry
 * as their name, and two dictionaries map each display name to its 1-based position and back.
 * Clicks and steps broadcast the chosen name as an "UpdateFlashCard" message, and stepping reads
 * the current name from the linked flash card control.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections.Generic;
using System.Xml.Serialization;
using Vectrosity;

public class PTESelectorControl : MonoBehaviour
{	
	public GameObject prev;
	public GameObject next;
	public UIGrid grid;
	public GameObject selectorElementPrefab;
	public FlashCardsPTEControl fcc;
	
	public Dictionary<string,int> dElementString = new Dictionary<string,int> ();
	public Dictionary<int,string> dElementInt = new Dictionary<int,string> ();
	
	/// <summary>
	/// Only the text after '$' is used; the leading number is dropped by GetName and by the
	/// dictionary loops.
	/// </summary>
	string[] gridElements = new string[] {
												
												 "1$Alkali Metals"
												,"2$Alkaline Earth Metals"
												,"6$Chalcogens"
												,"7$Halogens"
												,"8$Inert Gases"
												,"9$Semimetalics"
												,"20$Other Metals"
												,"21$Transition Metals"
												,"22$Artificial Elements"
												,"23$Radioactive Elements"
												,"24$Ferromagnetic Elements"
												,"25$Noble Metals"
												,"26$Nonmetals"
												,"40$Lanthanides"
												,"41$S Block"
												,"41$P Block"
												

											};
	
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
	void Start ()
	{	
		PopulateSelector();
	}
	
	void PopulateSelector()
	{
		foreach(string g in gridElements)
		{
			GameObject go = NGUITools.AddChild(grid.gameObject, selectorElementPrefab);
			go.name = g;
			
			UILabel gLabel = go.GetComponentInChildren<UILabel>();
			gLabel.text = GetName(g);
			
			UIEventListener.Get(go).onClick = OnClick;
			// Repositioning after each added child keeps the grid laid out as it grows.
			grid.Reposition();
		}
		
		
		
		// populate the dictionaries
		
		// by name
		int count = 1;
		foreach(string element in gridElements)
		{
			string[] parts = element.Split("$"[0]);
			dElementString.Add(parts[1].Trim(),count);
			count++;	
		}
		
		// by num
		count = 1;
		foreach(string element in gridElements)
		{
			string[] parts = element.Split("$"[0]);
			dElementInt.Add(count,parts[1].Trim());
			count++;
			
		}
		
		foreach (KeyValuePair<string, int> kvp in dElementString)
		{
		    Debug.Log("k: " + kvp.Key + " v: " + kvp.Value);
		}
		
		foreach (KeyValuePair<int, string> kvp in dElementInt)
		{
		    Debug.Log("k: " + kvp.Key + " v: " + kvp.Value);
		}

	}
	
	void OnClick(GameObject go)
	{
		Debug.Log("go.name: " + go.name);
		Messenger<string>.Broadcast("UpdateFlashCard",GetName(go.name));
	}
	
	/// <summary>
	/// Returns the part after the first '$', e.g. "7$Halogens" gives "Halogens"; text without '$'
	/// comes back unchanged.
	/// </summary>
	string GetName(string n)
	{
		string returnString;
		
		if(n.Contains("$"))
		{
			string[] parts = n.Split("$"[0]);
			returnString = parts[1];
		}
		else
		{
			returnString = n;
		}
		
		return returnString;
	}
	
	void OnDoubleClick()
	{
	}
	
	void OnPrevious(GameObject go)
	{
		Debug.Log("PREVIOUS");
		
		// The current name must be a key, or the indexer throws; from position 3, Chalcogens, it
		// broadcasts position 2, Alkaline Earth Metals, and at position 1 nothing is sent.
		int count  = dElementString[fcc.currentElement];
		int prevCount = --count;
		
		if(prevCount >= 1)
		{
			string s = dElementInt[prevCount];
			Messenger<string>.Broadcast("UpdateFlashCard",s);
		}
		
	}
	
	void OnNext(GameObject go)
	{
		Debug.Log("NEXT: " + fcc.CurrentElement);
		
		int count  = dElementString[fcc.currentElement];
		int newCount = ++count;
		
		// Stops at the last position, 16 here, so stepping past the end sends nothing.
		if(newCount <= dElementString.Count)
		{
			string s = dElementInt[newCount];
			Messenger<string>.Broadcast("UpdateFlashCard",s);
		
		}
		
	}
	
	void OnSelectionChange(string selection)
	{
		Debug.Log("Selection: " + selection);
	}
	
}

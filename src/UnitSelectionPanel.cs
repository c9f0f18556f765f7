/*
 * Fills an NGUI table with one clickable item per unit of a family and broadcasts OnUnitSelection
 * with the clicked item's unit. HandleUnitSelection rebuilds the list only when the family
 * changes, calling CleanUp to remove the previous items first.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnitSelectionPanel : MonoBehaviour {

    public GameObject UnitSelectionItem;
    public UITable SelectionItemTable;
    /// <summary>
    /// Holds every spawned item so CleanUp can unsubscribe and destroy them.
    /// </summary>
    private List<GameObject> items = new List<GameObject>();

	// Use this for initialization
	void Start () 
    {
        IsInitialized = false;        
        CurrentUnitFamily = string.Empty;
	}

    public bool IsInitialized { get; set; }
    public string CurrentUnitFamily { get; set; }

    public void HandleUnitSelection(string unitFamily, string[] unitSymbols, string[] unitNames)
    {
        Debug.Log("unitFamily: " + unitFamily + " CurrentUnitFamily: " + CurrentUnitFamily);

        // A repeated call for the family already shown does nothing; unitNames must be at least as
        // long as unitSymbols.
        if (CurrentUnitFamily != unitFamily)
        {
            CleanUp();

            for (int i = 0; i < unitSymbols.Length; i++)
            {
                Debug.Log("unitName, unitSymbol: " + unitNames[i] + ", " + unitSymbols[i]);

                GameObject go = NGUITools.AddChild(SelectionItemTable.gameObject, UnitSelectionItem);
                go.GetComponent<UnitSelectionItemControl>().Init(unitSymbols[i], unitNames[i]);
                UIEventListener.Get(go).onClick += OnItemClick;
                items.Add(go);
            }

            SelectionItemTable.Reposition();

            IsInitialized = true;

            // Recorded last, so the family only counts as shown once its items exist.
            CurrentUnitFamily = unitFamily;
        }
    }

    private void CleanUp()
    {
        if (items.Count > 0)
        {
            // Each item is unsubscribed and destroyed, then the list is emptied and the table is
            // laid out again.
            for (int eItr = 0; eItr < items.Count; eItr++)
            {
                UIEventListener.Get(items[eItr]).onClick -= OnItemClick;
                NGUITools.Destroy(items[eItr]);
            }

            items.Clear();
        }

        SelectionItemTable.Reposition();
    }

    private void OnItemClick(GameObject go)
    {
        Debug.Log("Clicked: " + go.GetComponent<UnitSelectionItemControl>().Unit);

        Messenger<string>.Broadcast("OnUnitSelection", go.GetComponent<UnitSelectionItemControl>().Unit);
    }
}

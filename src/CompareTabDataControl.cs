using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using System;

/// <summary>
/// Re-written CompareTabDataControl.
/// Re-write date: 20130405.
/// </summary>
public class CompareTabDataControl : MonoBehaviour
{
	/// <summary>
	/// Whether properties has been initialized.
	/// </summary>
	private bool m_PropertiesInitialized = false;

	/// <summary>
	/// UIDraggablePanel reference.
	/// </summary>
	public UIDraggablePanel draggablePanel;
	
	/// <summary>
	/// UITable refrence.
	/// </summary>
	public UITable draggablePanelTable;
	
	/// <summary>
	/// The table compare table item.
	/// A prefab containing information of each table item. 
	/// </summary>
	public GameObject tableCompareTableItem;

	/// <summary>
	/// Comparison table item label object class.
	/// </summary>
	public class CompareTableItem
	{
		/// <summary>
		/// The index.
		/// </summary>
		public string index;
		
		/// <summary>
		/// The symbol.
		/// </summary>
		public string symbol;

		/// <summary>
		/// The name.
		/// </summary>
		public string name;

		/// <summary>
		/// The Value.
		/// </summary>
		public string val;
		
		/// <summary>
		/// The Value in double.
		/// </summary>
		public double dval;

		/// <summary>
		/// Initializes a new instance of the <see cref="CompareTabDataControl.CompareTableItem"/> class.
		/// </summary>
		/// <param name='i'>
		/// I.
		/// </param>
		/// <param name='s'>
		/// S.
		/// </param>
		/// <param name='n'>
		/// N.
		/// </param>
		/// <param name='v'>
		/// V.
		/// </param>
		/// <param name='dv'>
		/// D.
		/// </param>
		public CompareTableItem(string i, string s, string n, string v, double dv)
		{
			this.index = i;
			this.symbol = s;
			this.name = n;
			this.val = v;
			this.dval = dv;
		}
	}

	/// <summary>
	/// Sorts by by the order specified.
	/// </summary>
	public enum SortOrder
	{
		/// <summary>
		/// Index.
		/// </summary>
		INDEX,

		/// <summary>
		/// High.
		/// </summary>
		HIGH,

		/// <summary>
		/// Low.
		/// </summary>
		LOW
	}

	/// <summary>
	/// The current sort order.
	/// </summary>
	private SortOrder currentSortOrder = SortOrder.INDEX;

	/// <summary>
	/// The result item list.
	/// </summary>
	private Dictionary<int, CompareTableItem> ItemList = new Dictionary<int, CompareTableItem>();
	
	/// <summary>
	/// The result Gameobject list. [Old implementations]
	/// </summary>
	private List<GameObject> TableItemList = new List<GameObject>();
	
	/// <summary>
	/// Gets the Element Panel Compare Prefab Control list.
	/// The result Element Panel Compare Prefab Control list. Use this list for all operations. 
	/// </summary>
	/// <value>
	/// The EpC list.
	/// </value>
	private Dictionary<int, ElementPanelComparePrefabControl> EpcList = new Dictionary<int, ElementPanelComparePrefabControl>();
	
	/// <summary>
	/// Current Element Property.
	/// </summary>
	private ElementProperty currentElementProperty = ElementProperty.ELECTRONEGATIVITY;


	/// <summary>
	/// Currently selecte property.
	/// Used in OnPropertySelectionChange only.
	/// </summary>
	private string currentlySelectedProperty = "Electronegativity";
	
	/// <summary>
	/// Currently sleected sort order.
	/// Used in OnOrderSelectionChange only.
	/// </summary>
	private string currentlySelectedSortOrder = "Index";

	/// <summary>
	/// Whether the list in Compare Tab shall be recreated in next call of UpdateData
	/// </summary>
	private bool m_RecreateList = true;

	/// <summary>
	/// Prepare the Element Panel Compare Prefab Controls.
	/// Should be executed ONCE, otherwise multiple list will be created
	/// </summary>
	private void Awake()
	{
		// Awake runs once per instance, so the 118 rows are created exactly once; calling
		// Initialize again would throw on the duplicate dictionary keys and add a second set of
		// rows.
		Initialize ();
	}


	/// <summary>
	/// Starts this instance.
	/// </summary>
	private void Start ()
	{
	}

	/// <summary>
	/// Initialize it self with all data.
	/// </summary>
	private void Initialize()
	{
		// Initialize data item list.

		// 1: Make sure all data are in item list, 
		for (int i = 1; i <= ChemDB.ElementCount; i++) 
		{
			// Keys run 1..118 and match the atomic number, so later loops can index ItemList and
			// EpcList by i.
			string idx = i.ToString() + ".";
			// The symbol is trimmed because it is used as the lookup key for the name and property
			// value and is compared to PSEControl.CurrentElement.
			string s = ChemDB.GetElementSymbol(i).Trim();
			string n = ChemDB.GetElementName(s);

			double vd = ChemDB.GetElementPropertyValue(s, currentElementProperty);
			ItemList.Add(i, new CompareTableItem(idx, s, n, FormatValue(vd), vd));
		}
		
		// 2: Add the label to the table with name formatted.

		string selectedSymbol = PSEControl.CurrentElement;

		// ItemList holds keys 1..Count with no gaps, so this covers every row once.
		for (int i = 1; i < this.ItemList.Count + 1; i++) 
		{
			GameObject tableItem = NGUITools.AddChild(draggablePanelTable.gameObject, tableCompareTableItem);
			// The zero-padded prefix makes the UITable's name order match numeric order, e.g. row
			// 7 becomes "0007Nitrogen", which sorts before "0010Neon".
			tableItem.name = GetItemPrefix(i) + this.ItemList[i].name;

			ElementPanelComparePrefabControl epcc = tableItem.GetComponent<ElementPanelComparePrefabControl>();
			epcc.SetProperties(i + ".", ItemList[i].symbol, ItemList[i].name, ItemList[i].val);

			// Only the row for the element current at startup starts highlighted; later changes
			// are handled by RecreateListWithSorting.
			if (ItemList[i].symbol == selectedSymbol)
			{
				epcc.SetSelection();
			}

			this.EpcList.Add(i, epcc);
		}

	}


	/// <summary>
	/// Recreates the list with sorting.
	/// </summary>
	/// <param name='sortOrder'>
	/// Either Index, LOW, HIGH.
	/// </param>
	private void RecreateListWithSorting(SortOrder sortOrder)
	{
		// The data is rebuilt from ChemDB because currentElementProperty may have changed since
		// the last call, and the sort below reads dval.
		this.ItemList.Clear ();

		// Initialize data item list.
		// 1: Make sure all data are in item list,
		for (int i = 1; i <= ChemDB.ElementCount; i++) 
		{
			string idx = i.ToString() + ".";
			string s = ChemDB.GetElementSymbol(i).Trim();
			string n = ChemDB.GetElementName(s);
			double vd = ChemDB.GetElementPropertyValue(s, currentElementProperty);
			ItemList.Add(i, new CompareTableItem(idx, s, n, FormatValue(vd), vd));
		}

		// 2: Update label in the table.

		string selectedSymbol = PSEControl.CurrentElement;

		// Rows are reused rather than recreated; only their value text, colours and names change.
		for (int i = 1; i < this.ItemList.Count + 1; i++) 
		{
			ElementPanelComparePrefabControl epcc = this.EpcList[i];

			double vd = ChemDB.GetElementPropertyValue(epcc.GetSymbol(), currentElementProperty);
			epcc.SetValue (FormatValue(vd));

			// Restore color of previously hightlighted after update.
			if (epcc.IsHighlighted)
			{
				epcc.RestoreColor();
				epcc.IsHighlighted = false;
			}

			// If it is the selectedSymbol.
			if (epcc.GetSymbol() == selectedSymbol)
			{
				epcc.SetSelection();
				epcc.SetHighlighted(true);
			}
		}


		// 3: Set their names based on the specified sorting order.

		List<KeyValuePair<int, CompareTableItem>> sortedItems = ItemList.ToList(); 

		switch (sortOrder)
		{
		case SortOrder.INDEX:
			// Sort order is set only through the GameObject names; the UITable repositions rows by
			// name.
			sortedItems.Sort((x, y) => x.Key.CompareTo(y.Key));
			break;
		case SortOrder.HIGH:
			// HIGH sorts by the numeric dval in descending order and LOW in ascending order; rows
			// with equal values may change places, since List.Sort is not stable.
			sortedItems.Sort((x, y) => y.Value.dval.CompareTo(x.Value.dval));
			break;
		case SortOrder.LOW:
			sortedItems.Sort((x, y) => x.Value.dval.CompareTo(y.Value.dval));
			break;
		}
		
		// j starts at 1 so the sorted position becomes the name prefix, e.g. the largest value
		// under HIGH becomes "0001...".
		int j = 1;
		foreach (KeyValuePair<int, CompareTableItem> entry in sortedItems)
		{
			this.EpcList[entry.Key].gameObject.name = this.GetItemPrefix(j) + this.EpcList [entry.Key].GetName();
			j++;
		}

		// Reposition must run after renaming, or the rows keep their old layout.
		this.draggablePanelTable.Reposition ();

	}


	/// <summary>
	/// Recreates the list.
	/// </summary>
	private void RecreateList()
	{
		// 2: Update label in the table.
		string selectedSymbol = PSEControl.CurrentElement;

		for (int i = 1; i < this.ItemList.Count + 1; i++) 
		{
			ElementPanelComparePrefabControl epcc = this.EpcList[i];

			// Here the value is shown as raw ChemDB text instead of going through FormatValue,
			// unlike in RecreateListWithSorting.
			string vd = ChemDB.GetElementPropertyRaw(epcc.GetSymbol(), currentElementProperty);
			epcc.SetValue (vd);

			// Restore color of previously hightlighted after update.
			if (epcc.IsHighlighted)
			{
				epcc.RestoreColor();
				epcc.IsHighlighted = false;
			}
			
			// If it is the selectedSymbol.
			if (epcc.GetSymbol() == selectedSymbol)
			{
				epcc.SetSelection();
				epcc.SetHighlighted(true);
			}
		}
	}

	/// <summary>
	/// Gets the Widget item prefix of an integer.
	/// </summary>
	/// <returns>
	/// The item prefix.
	/// </returns>
	/// <param name='i'>
	/// The incoming integer.
	/// </param>
	private string GetItemPrefix(int i)
	{
		string ret = i.ToString();
		// The default covers lengths of 4 or more, which add "000" in front; the rows only use
		// 1..118, so that case never arises.
		string prefix = "000" + ret;
		switch(ret.Length)
		{
		case 1:
			prefix = "000" + ret;
			break;
		case 2:
			prefix = "00" + ret;
			break;
		case 3:
			prefix = "0" + ret;
			break;
		}

		return prefix;
	}

	#region Renewed methods in version 1.2.
	/// <summary>
	/// Updates the edata, provided with the sepecified element symbol.
	/// </summary>
	/// <param name='element'>
	/// Element symbol.
	/// </param>
	public void UpdateData(string element)
	{
		// Keeps whatever sort order was last chosen in OnOrderSelectionChange.
		UpdateData(element, this.currentSortOrder);
	}

	/// <summary>
	/// Updates the data, provided with a specified element symbol, and a specific sorting order.
	/// </summary>
	/// <param name='element'>
	/// The element symbol.
	/// </param>
	/// <param name='sortOrder'>
	/// The sort order.
	/// </param>
	public void UpdateData(string element, SortOrder sortOrder)
	{
		// Always recreate the list, no matter since we are using list.
		this.RecreateListWithSorting (sortOrder);
	}

	/// <summary>
	/// Raises the property selection change event.
	/// For it to work, make sure 'event' in Inspector match the naming conventions, for example:
	/// OnPropertyX, in which the X represent the property option you are going to write/select from the 'event' dropdown menu.
	/// </summary>
	/// <param name='selection'>
	/// The selected Element Property. Alternatively, the flow works this way:
	/// The selected Element Property -> event{"OnPropertyX"} -> function(X) -> OnPropertySelectionChange(X) -> OnXEventHandler(X).
	/// For example, the selected Element Property(string): Valence.
	/// </param>
	private void OnPropertySelectionChange(string selection)
	{
		// Choosing the same entry again does nothing, which avoids a full refresh and re-sort.
		if (this.currentlySelectedProperty == selection)
		{
			return;
		}
		
		// The strings must match the dropdown entries exactly; an unknown string leaves the
		// property unchanged but still updates the list.
		switch (selection)
		{
		case "Electronegativity":
			this.currentElementProperty = ElementProperty.ELECTRONEGATIVITY;
			break;
		case "Electron Affinity":
			this.currentElementProperty = ElementProperty.ELECTRON_AFFINITY;
			break;
		case "Atomic Radius":
			this.currentElementProperty = ElementProperty.ATOMIC_RADIUS;
			break;
		case "Atomic Weight":
			this.currentElementProperty = ElementProperty.ATOMIC_WEIGHT;
			break;
		case "Valence":
			this.currentElementProperty = ElementProperty.VALENCE;
			break;
		case "Melting Point":
			this.currentElementProperty = ElementProperty.MELTING_POINT;
			break;
		case "Boiling Point":
			this.currentElementProperty = ElementProperty.BOILING_POINT;
			break;
		case "Covalent Radius":
			this.currentElementProperty = ElementProperty.COVALENT_RADIUS;
			break;
		case "Van der Waals":
			this.currentElementProperty = ElementProperty.VAN_DER_WAALS_RADIUS;
			break;
		case "Conductivity":
			this.currentElementProperty = ElementProperty.ELECTRICAL_CONDUCTIVITY;
			break;
		case "Resistivity":
			this.currentElementProperty = ElementProperty.RESISTIVITY;
			break;
		case "Critical Pressure":
			this.currentElementProperty = ElementProperty.CRITICAL_PRESSURE;
			break;
		}

		// The selection is stored before the update so that a repeated event is skipped by the
		// check above.
		this.currentlySelectedProperty = selection;
		this.UpdateData(PSEControl.CurrentElement, this.currentSortOrder);
	}

	/// <summary>
	/// Raises the sorting order change event.
	/// </summary>
	/// <param name='selection'>
	/// The selected sorting order. For example, the selected Sort order(string): Low.
	/// For it to work, make sure the 'event' menu in Inspector match the naming conventions, for example:
	/// OnOrderX, in which the X represent the sorting order you are going to write/select from the 'event' dropdown menu.
	/// </param>
	private void OnOrderSelectionChange(string selection)
	{
		// No change to currentSortOrder.
		if (this.currentlySelectedSortOrder == selection)
		{
			return;
		}

		// An unknown string changes neither the sort order nor the list, but it is still stored as
		// the current selection.
		switch (selection)
		{
		case "Index":
			this.currentSortOrder = SortOrder.INDEX;
			this.UpdateData(PSEControl.CurrentElement, SortOrder.INDEX);
			break;
		case "High":
			this.currentSortOrder = SortOrder.HIGH;
			this.UpdateData(PSEControl.CurrentElement, SortOrder.HIGH);
			break;
		case "Low":
			this.currentSortOrder = SortOrder.LOW;
			this.UpdateData(PSEControl.CurrentElement, SortOrder.LOW);
			break;
		}

		this.currentlySelectedSortOrder = selection;
	}

	/// <summary>
	/// Formats a value into string.
	/// </summary>
	/// <returns>
	/// The formatted string.
	/// </returns>
	/// <param name='val'>
	/// The original value.
	/// </param>
	private string FormatValue(double val)
	{
		string v;
		// Valence and melting and boiling points are shown with plain ToString; conductivity uses
		// the "S4" format and all other properties use "S3", both through ChemDB.Format.
		if (currentElementProperty == ElementProperty.VALENCE ||
		    currentElementProperty == ElementProperty.MELTING_POINT ||
		    currentElementProperty == ElementProperty.BOILING_POINT)
		{
			v = val.ToString();
		}
		else if (currentElementProperty == ElementProperty.ELECTRICAL_CONDUCTIVITY)
		{
			v = ChemDB.Format("S4", val);
		}
		else
		{
			v = ChemDB.Format("S3", val);
		}

		return v;
	}

	#endregion

}

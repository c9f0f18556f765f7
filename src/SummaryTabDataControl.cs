/*
 * Fills the summary tab for one element. It first passes the element to the electron configuration
 * control, then walks the elements array in order and fills each listed section. The brief
 * description gets real line breaks and a widget collider, the property section builds one table
 * row per entry in properties, and the crystal structure section does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// This class controls the display of data related to the Summary tab in the element panel
/// </summary>
public class SummaryTabDataControl : MonoBehaviour 
{
	public enum SummaryElements {BRIEF_DESCRIPTION, PROPERTIES, CRYSTAL_STRUCTURE};
	
	// public members
	public UIDraggablePanel draggablePanel;
	public UITable draggablePanelTable;
	public UILabel briefDescription;
	public GameObject tablePropertyItem, tableCrystalStructureItem;
	public ElectronConfigurationControl electronConfigurationControl;
	public SummaryElements[] elements;
	public ElementProperty[] properties;
	
	// private members
	private List<GameObject> propertyList = new List<GameObject>();
	
	private void Start()
	{
	}
	
	/// <summary>
	/// Updates the data.
	/// </summary>
	/// <param name='element'>Takes the currently selected element</param>
	public void UpdateData(string element)
	{
		Debug.Log("UpdateData [Summary]");
		electronConfigurationControl.OnElementSelectionChange(element);
		
		foreach(SummaryElements item in elements)
		{
			switch(item)
			{
			case SummaryElements.BRIEF_DESCRIPTION:
				briefDescription.text = ChemDB.GetElementBriefData(element) + "\n";
				briefDescription.text = briefDescription.text.Replace("\\n","\n");
				NGUITools.AddWidgetCollider(briefDescription.gameObject);
				break;
			case SummaryElements.PROPERTIES:
				// Clearing first makes each update replace the old rows rather than stack new
				// ones, so even listing PROPERTIES twice leaves a single set of rows.
				CleanUp();
				foreach(ElementProperty property in properties)
				{
					GameObject row = NGUITools.AddChild(this.draggablePanelTable.gameObject, this.tablePropertyItem);
					// Underscores in the enum member name become spaces, so a member named A_B
					// shows as "A B".
					string propertyName = System.Enum.GetName(typeof(ElementProperty),property).Replace("_", " ");
					row.GetComponent<ElementPanelPrefabControl>().SetProperties(propertyName, ChemDB.GetElementPropertyRaw(element, property));
					propertyList.Add(row);
				}
				break;
			case SummaryElements.CRYSTAL_STRUCTURE:
				break;
			}
		}
	}
	
	/// <summary>
	/// Cleans up.
	/// </summary>
	private void CleanUp()
	{
		if(propertyList.Count > 0)
		{
			foreach(GameObject item in propertyList)
			{
				NGUITools.Destroy(item);
			}
		}
		// Emptied after destroying, so the list never holds rows that were already destroyed.
		propertyList.Clear();
	}
}

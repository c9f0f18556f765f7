/// <summary>
/// Re-written PropertiesTabDataControl.
/// Re-write date: 20130405.
/// </summary>

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Properties tab data control - Tab: Properties
/// </summary>
public class PropertiesTabDataControl : MonoBehaviour {

	/// <summary>
	/// UIDraggablePanel reference.
	/// </summary>
	public UIDraggablePanel draggablePanel;
	
	/// <summary>
	/// UITable refrence.
	/// </summary>
	public UITable draggablePanelTable;
	
	/// <summary>
	/// The table property item.
	/// </summary>
	public GameObject tablePropertyItem;

	/// <summary>
	/// The table property section item.
	/// </summary>
	public GameObject tablePropertySectionItem;

	/// <summary>
	/// The list containing the property sections in correct order.
	/// </summary>
	public PropertySection[] propertySections;
	
	/// <summary>
	/// The enum of different sections in Properties Tab.
	/// </summary>
	public enum PropertySection
	{
		GENERAL_PROPERTIES,

		PHYSICAL_PROPERTIES,
		
		ATOMIC_PROPERTIES,
		
		MISC_PROPERTIES
	}

	/// <summary>
	/// The List of its children, helper in CleanUp method.
	/// </summary>
	private List<GameObject> propertyList = new List<GameObject>();

	/// <summary>
	/// Element properties in General Properties section.
	/// </summary>
	public ElementProperty[] generalProperties;

	/// <summary>
	/// Element properties in Physical Properties section.
	/// </summary>
	public ElementProperty[] physicalProperties;

	/// <summary>
	/// Element properties in Atomic Properties section.
	/// </summary>
	public ElementProperty[] atomicProperties;

	/// <summary>
	/// Element properties in Misc section.
	/// </summary>
	public ElementProperty[] miscProperties;

	void Start()
	{
	}
	
	/// <summary>
	/// Updates the data.
	/// </summary>
	/// <param name='element'>
	/// Element symbol.
	/// </param>
	public void UpdateData(string element)
	{
		Debug.Log("UpdateData [Properties]");

		// All earlier rows are destroyed first, because each update rebuilds the whole list.
		this.CleanUp ();
		
		// Sections appear in the order of propertySections; a section listed twice is shown twice.
		foreach (PropertySection ps in propertySections)
		{
			switch(ps)
			{
			case PropertySection.GENERAL_PROPERTIES:
				AddPropertyLabel(ps);
				foreach (ElementProperty ep in generalProperties)
				{
					AddElement(element, ep);
				}
				break;
			case PropertySection.PHYSICAL_PROPERTIES:
				AddPropertyLabel(ps);
				foreach (ElementProperty ep in physicalProperties)
				{
					AddElement(element, ep);
				}
				break;
			case PropertySection.ATOMIC_PROPERTIES:
				AddPropertyLabel(ps);
				foreach (ElementProperty ep in atomicProperties)
				{
					AddElement(element, ep);
				}
				break;
			case PropertySection.MISC_PROPERTIES:
				AddPropertyLabel(ps);
				foreach (ElementProperty ep in miscProperties)
				{
					AddElement(element, ep);
				}
				break;
			default:
				break;
			}
		}
	}

	/// <summary>
	/// Adds the element.
	/// Create items and add to parent widget.
	/// </summary>
	/// <param name='element'>
	/// Element.
	/// </param>
	/// <param name='ep'>
	/// Ep.
	/// </param>
	private void AddElement(string element, ElementProperty ep)
	{
		GameObject go = NGUITools.AddChild(draggablePanelTable.gameObject, tablePropertyItem);

		// The enum name becomes the label, e.g. ATOMIC_RADIUS is shown as "ATOMIC RADIUS".
		string label = System.Enum.GetName (typeof(ElementProperty), ep).Replace("_", " ");

		go.GetComponent<ElementPanelPrefabControl>().SetProperties(label, ChemDB.GetElementPropertyRaw(element, ep));

		propertyList.Add (go);

	}

	/// <summary>
	/// Adds the property label.
	/// Similar to CompareTabDataControl.
	/// </summary>
	/// <param name='ps'>
	/// The property section.
	/// </param>
	private void AddPropertyLabel(PropertySection ps)
	{
		// Headers reuse the property item prefab, not tablePropertySectionItem.
		GameObject go = NGUITools.AddChild(draggablePanelTable.gameObject, tablePropertyItem);
		
		string label = System.Enum.GetName (typeof(PropertySection), ps).Replace("_", " ");
		
		// The transparent colour both hides the background and turns off the click explanation;
		// [ffcc00]...[-] is NGUI colour markup.
		go.GetComponent<ElementPanelPrefabControl>().SetProperties("\n[ffcc00]" + label + "[-]" + "\n", string.Empty, new Color(0, 0, 0, 0));

		propertyList.Add (go);
	}

	
	private void CleanUp()
	{
		if (this.propertyList.Count > 0)
		{
			foreach (GameObject go in this.propertyList)
			{
				// NGUITools.Destroy removes the GameObject, and the list is then cleared so it is
				// not destroyed twice.
				NGUITools.Destroy (go);
			}
		}

		this.propertyList.Clear ();
	}

}

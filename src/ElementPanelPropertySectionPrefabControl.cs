/*
 * Sets the heading text of a property section row.
 */
using UnityEngine;

public class ElementPanelPropertySectionPrefabControl : MonoBehaviour {

	public UILabel sectionName;

	public void SetSectionName(string name)
	{
		sectionName.text = name;
	}
}

/*
 * Drives one row of a property table, a name and a value; a plain row toggles a brief explanation
 * under its name on each click.
 */
using UnityEngine;

public class ElementPanelPrefabControl : MonoBehaviour {

	public UILabel itemName;
	public UILabel itemValue;
	public UISprite background;

	bool explanationShown = false;
	string originalText = null;

	bool explanationAvailable = true;

	/// <summary>
	/// This overload is the one used for section headers, so it turns off the click explanation.
	/// </summary>
	public void SetProperties(string name, string value, Color color)
	{
		itemName.text = name;
		itemValue.text = value;
		background.color = color;
		NGUITools.AddWidgetCollider(gameObject);
		explanationAvailable = false;
	}

	public void SetProperties(string name, string value)
	{
		itemName.text = name;
		itemValue.text = value;
	}
	
	public void SetItemName(string name)
	{
		itemName.text = name;
	}
	
	public void SetItemValue(string value)
	{
		itemValue.text = value;
	}
	
	public void SetBackgroundColor(Color color)
	{
		background.color = color;
	}
	
	private void OnClick()
	{
		if (explanationAvailable)
		{
			if (!explanationShown)
			{
				// Saved so the next click can restore the name without the appended explanation.
				originalText = itemName.text;
				itemName.text += "\n\n" + ChemDB.GetItemBriefExplanation(itemName.text) + "\n";
				NGUITools.AddWidgetCollider(gameObject);
				explanationShown = !explanationShown;
				
				// The row height changed, so the parent UITable must lay out its rows again; the
				// parent needs a UITable.
				this.transform.parent.gameObject.GetComponent<UITable>().Reposition();
			}
			else
			{
				itemName.text = originalText;
				NGUITools.AddWidgetCollider(gameObject);
				explanationShown = !explanationShown;
				
				this.transform.parent.gameObject.GetComponent<UITable>().Reposition();
			}
		}
	}
}

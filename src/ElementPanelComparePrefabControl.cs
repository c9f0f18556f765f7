using UnityEngine;

public class ElementPanelComparePrefabControl : MonoBehaviour {

	public UILabel itemIndex;
	public UILabel itemSymbol;
	public UILabel itemName;
	public UILabel itemValue;
	public UISprite background;

	Color color;
	Color hLabelColor = Color.black;

	Color labelColor = Color.white;

	Color valueLabelColor = Color.yellow;

	public bool IsHighlighted { get; set; }
	
	void Awake () {
		// The prefab's own background colour is kept so that RestoreColor can undo SetSelection.
		this.color = this.background.color;
		this.IsHighlighted = false;
	}

	public void SetProperties(string index, string symbol, string name, string value)
	{
		this.itemIndex.text = index;
		this.itemSymbol.text = symbol;
		this.itemName.text = name;
		this.itemValue.text = value;
	}

	/// <summary>
	/// Sets the color of the background.
	/// </summary>
	/// <param name='c'>
	/// Color.
	/// </param>
	public void SetBackgroundColor(Color c)
	{
		this.background.color = c;
	}

	/// <summary>
	/// Sets current widget's background as selection mode.
	/// </summary>
	public void SetSelection()
	{
		this.background.color = Color.yellow;
		this.itemIndex.color = hLabelColor;
		this.itemSymbol.color = hLabelColor;
		this.itemName.color = hLabelColor;
		this.itemValue.color = hLabelColor;
		// SetSelection also sets IsHighlighted, so the caller's later SetHighlighted(true) has no
		// further effect.
		SetHighlighted(true);
	}

	/// <summary>
	/// Sets the value.
	/// </summary>
	/// <param name='val'>
	/// Value.
	/// </param>
	public void SetValue(string val)
	{
		this.itemValue.text = val;
	}

	/// <summary>
	/// Gets the name.
	/// </summary>
	/// <returns>
	/// The name.
	/// </returns>
	public string GetName()
	{
		return this.itemName.text;
	}
	
	/// <summary>
	/// Gets the symbol.
	/// </summary>
	/// <returns>
	/// The symbol.
	/// </returns>
	public string GetSymbol()
	{
		// Row code looks rows up by label text, so the symbol label must hold the trimmed symbol.
		return this.itemSymbol.text;
	}

	/// <summary>
	/// Gets the value.
	/// </summary>
	/// <returns>
	/// The value.
	/// </returns>
	public string GetValue()
	{
		return this.itemValue.text;
	}


	/// <summary>
	/// Restores the color, recover from a highlighted wiget.
	/// </summary>
	public void RestoreColor()
	{
		this.background.color = this.color;
		this.itemIndex.color = labelColor;
		this.itemSymbol.color = labelColor;
		this.itemName.color = labelColor;
		this.itemValue.color = valueLabelColor;
	}

	/// <summary>
	/// Sets the highlighted flag.
	/// </summary>
	/// <param name='b'>
	/// If set to <c>true</c> b.
	/// </param>
	public void SetHighlighted(bool b)
	{
		this.IsHighlighted = b;
	}

	/// <summary>
	/// Raises the click event.
	/// </summary>
	private void OnClick()
	{
		Debug.Log ("You cliked: " + this.GetName());
		// Assigning is skipped when nothing changes, so clicking the selected row does nothing.
		if (PSEControl.CurrentElement != this.GetSymbol())
		{
			PSEControl.CurrentElement = this.GetSymbol();
		}
	}
}

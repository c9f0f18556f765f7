/// <summary>
/// Re-written DescriptionTabDataControl.
/// Re-write date: 20130405.
/// </summary>

using UnityEngine;

public class DescriptionDataControl : MonoBehaviour
{

	/// <summary>
	/// The UILabel object for storing main description.
	/// </summary>
	public UILabel mainDescription;

	// Use this for initialization
	void Start(){
	}

	/// <summary>
	/// Updates the data, provided with the specified element symbol.
	/// </summary>
	/// <param name='element'>
	/// Element symbol.
	/// </param>
	public void UpdateData(string element)
	{
		this.mainDescription.text = ChemDB.GetElementData(element);
		// The stored text holds literal backslash-n pairs, which are turned into real line breaks
		// for the label.
		this.mainDescription.text = this.mainDescription.text.Replace("\\n", "\n");
		// The collider is rebuilt after the text changes so that its size fits the new label.
		NGUITools.AddWidgetCollider(this.mainDescription.gameObject);
	}
}

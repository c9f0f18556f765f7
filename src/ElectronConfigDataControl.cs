/// <summary>
/// Re-written ElectronConfigDataControl.
/// Re-write date: 20130405.
/// </summary>

using UnityEngine;

public class ElectronConfigDataControl : MonoBehaviour
{
	public UILabel mainDescription;

	void Start(){

	}
	
	/// <summary>
	/// Fills the label with the element's data text, turning literal backslash-n pairs into real
	/// line breaks.
	/// </summary>
	public void UpdateData(string element)
	{
		this.mainDescription.text = ChemDB.GetElementData(element);
		this.mainDescription.text = this.mainDescription.text.Replace("\\n", "\n");
		// Re-fits the collider to the resized label.
		NGUITools.AddWidgetCollider(this.mainDescription.gameObject);
	}
	
}

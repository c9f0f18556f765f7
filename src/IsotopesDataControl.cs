/// <summary>
/// Re-written IsotopesTabDataControl.
/// Re-write date: 20130405.
/// </summary>

using UnityEngine;


public class IsotopesDataControl : MonoBehaviour
{
	public UILabel mainDescription;
	
	// Use this for initialization
	void Start()
	{
	}
	
	/// <summary>
	/// Updates the data, given the specific element symbol.
	/// </summary>
	/// <param name='element'>
	/// Element symbol.
	/// </param>
	public void UpdateData(string element)
	{
		// The raw property text is shown as it is, with no newline handling.
		this.mainDescription.text = ChemDB.GetElementPropertyRaw (element, ElementProperty.STABLE_ISOTOPES);
	}
}

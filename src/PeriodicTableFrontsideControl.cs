/*
 * Front face of a periodic-table card; it writes the current set name from the parent CardsControl
 * into its symbol label.
 */
using UnityEngine;

public class PeriodicTableFrontsideControl : FrontsideControl {

	public CardsControl cardsControl;
	public UILabel symbol;
	// Use this for initialization
	void Start () {
		// Looked up in Start, so UpdateData relies on Start having run first.
		cardsControl = NGUITools.FindInParents<CardsControl>(gameObject);
	}
	
	public override void UpdateData()
	{
		Debug.Log("Update front side! " + cardsControl.CurrentElement);
		symbol.text = cardsControl.CurrentElement;
	}
}

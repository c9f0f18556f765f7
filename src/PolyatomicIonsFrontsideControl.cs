/*
 * Front face of a polyatomic-ion card; it shows the current ion name from the parent CardsControl
 * in its symbol label.
 */
using UnityEngine;

public class PolyatomicIonsFrontsideControl : FrontsideControl {

	public CardsControl cardsControl;
	public UILabel symbol;
	// Use this for initialization
	void Start () {
		// Found in Start, so UpdateData needs Start to have run before it is called.
		cardsControl = NGUITools.FindInParents<CardsControl>(gameObject);
	}
	
	public override void UpdateData()
	{
		Debug.Log("Update front side! " + cardsControl.CurrentElement);
		symbol.text = cardsControl.CurrentElement;
	}
}

/*
 * Shows the card controller's current element text on the front label each time the controller
 * refreshes the front side.
 */
using UnityEngine;

public class ChemElementsFrontsideControl : FrontsideControl
{
	public CardsControl cardsControl;
	public UILabel symbol;
	
	
	// Use this for initialization
	void Start ()
	{
		cardsControl =  NGUITools.FindInParents<CardsControl>(this.gameObject);
	}
	
	public override void UpdateData()
	{
		Debug.Log("Update front side! " + cardsControl.CurrentElement);
		symbol.text = cardsControl.CurrentElement;
	}
}

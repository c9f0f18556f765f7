/*
 * Writes the card controller's current element text onto the front label each time the controller
 * asks the front side to refresh.
 */
using UnityEngine;

public class AminoacidsFrontsideControl : FrontsideControl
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

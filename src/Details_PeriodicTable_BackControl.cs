/*
 * Shows ChemDB's flash-card detail text for the current element set on the card's back.
 */
using UnityEngine;

public class Details_PeriodicTable_BackControl : BacksideControl {

	public UILabel detailsText;
	public CardsControl cardsControl;

	void Awake()
	{
		cardsControl = NGUITools.FindInParents<CardsControl>(gameObject);
	}

	public override void UpdateData ()
	{
		string currentElement = cardsControl.CurrentElement;

		// Converts literal backslash-n sequences in the stored text into real line breaks for the
		// label.
		detailsText.text = ChemDB.GetFlashCardPTEDetails(currentElement).Replace("\\n", "\n");

	}
}

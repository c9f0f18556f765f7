/*
 * Shows the long data text of the selected element in a scrollable NGUI table. While enabled it
 * rebuilds on language changes and on PSEControl.onElementSelectionChange. Each rebuild goes
 * through the UpdateTables coroutine, which destroys the previous text item, sets the header and
 * adds a fresh item filled from ChemDB.GetElementData. The next and previous buttons only move
 * PSEControl.CurrentElement and do not redraw the panel themselves.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DataControl : MonoBehaviour {
	public DataUIControl dataUIControl;

	public GameObject subMaintableText;
	public GameObject subMaintableImage;

	public GameObject NextButton;
	public GameObject PreviousButton;
	public UILabel header;
	public UILabel description;
	public UITable mainTableContainer;
	public UIDraggablePanel dragPanel;

	public GameObject background;

	private List<UITable> tableItems = new List<UITable>();
	/// <summary>
	/// Text items created by UpdateTables; all are destroyed at the start of its next run.
	/// </summary>
	private List<GameObject> items = new List<GameObject>();

	private void OnEnable () {
		LANGUAGE.onLanguageChange += OnLanguageChange;
		PSEControl.onElementSelectionChange += UpdateContent;
		// Draws at once on enable instead of waiting for the next selection change.
		UpdateContent (PSEControl.CurrentElement);

	}

	private void OnDisable() {
		LANGUAGE.onLanguageChange -= OnLanguageChange;
		PSEControl.onElementSelectionChange -= UpdateContent;
	}

	private void Start() {
		if (GAME.BuildType.ScrollCorrection) {
			float scrollWeelFactor = dragPanel.scrollWheelFactor;
			float momentum = dragPanel.momentumAmount;
			// Inverts and scales down scrolling: a wheel factor of 0.1 becomes -0.02 and a
			// momentum of 35 becomes 7.
			dragPanel.scrollWheelFactor = (scrollWeelFactor * (-1))/5;
			dragPanel.momentumAmount = momentum/5.0f;
		}
		UIEventListener.Get (NextButton).onClick += OnNextButtonClick;
		UIEventListener.Get (PreviousButton).onClick += OnPreviousButtonClick;
		UIEventListener.Get (background).onDrag += OnDrag;
	}

	private void OnNextButtonClick(GameObject go) {
		int symbolIndex = ChemDB.GetElementIndex(PSEControl.CurrentElement);
		
		// Moves only while the index is below ElementCount; at index 1 or below, previous does
		// nothing either.
		if (symbolIndex < ChemDB.ElementCount) {		
			string nextSymbol;
			nextSymbol = ChemDB.GetElementSymbol(++symbolIndex);	
			PSEControl.CurrentElement = nextSymbol.Trim();
		}
	}

	private void OnPreviousButtonClick(GameObject go) {
		int symbolIndex = ChemDB.GetElementIndex(PSEControl.CurrentElement);

		if (symbolIndex > 1) {		
			string previousSymbol;
			previousSymbol = ChemDB.GetElementSymbol(--symbolIndex);	
			PSEControl.CurrentElement = previousSymbol.Trim();
		}
	}

	private void OnLanguageChange() {
		UpdateContent (PSEControl.CurrentElement);
	}
	

	private IEnumerator UpdateTables(string currentElement) {
		if (currentElement != null) {
			//remove any previous in items
			if(items.Count > 0) {
				foreach (GameObject g in items) {			
					Destroy(g);				
				}
				items.Clear();
			}

			header.text = "DATA [" + ChemDB.GetElementName(currentElement) + "]";

			//add a description text element first
			GameObject tText = NGUITools.AddChild (mainTableContainer.gameObject, subMaintableText);
			tText.name = "0_tText";
			items.Add(tText);
			UILabel tLabel = tText.GetComponentInChildren<UILabel>();
			tLabel.text = ChemDB.GetElementData(currentElement);
			// The stored text holds literal backslash-n pairs; they are turned into real line
			// breaks.
			tLabel.text = tLabel.text.Replace("\\n", "\n");
			tText.GetComponent<UITable>().Reposition();
			mainTableContainer.Reposition();
			// Waits one frame, so the final Reposition lays the table out again after the new
			// label has been filled.
			yield return null;
		}
		else {			
			// With no element, only the existing description's line breaks are fixed and the
			// header shows the name for "H".
			description.text = description.text.Replace("\\n", "\n");
			header.text = "SUMMARY [" + ChemDB.GetElementName("H") +"]";
		}
		mainTableContainer.Reposition();
	}

	public void UpdateContent(string currentElement) {
		// StartCoroutine cannot run on an inactive GameObject, so rebuilds are skipped while
		// hidden; OnEnable redraws on the next show.
		if(this.gameObject.active) {
			StartCoroutine(UpdateTables(currentElement));
		}
	}

	void OnDrag(GameObject go, Vector2 pos) {
		Debug.Log("pos: " + pos.ToString());
		if (pos.x < -25f) {
		}
	}
}

/*
 * Builds the element summary list and the per-item explanation view in one scrollable NGUI table.
 * A small machine of SummaryDefaultState and SummaryExplanationState sets State and calls
 * UpdateContent, which clears the table and rebuilds it for that mode. Element changes from
 * PSEControl go straight to UpdateContent. The next and previous buttons and the "GoBack" message
 * return to the default summary. Clicking a row stores its label text in itemToExplain and
 * switches to the explanation state.
 */
using UnityEngine;
using System.Collections.Generic;

public class SummaryDataControl : MonoBehaviour {
	public enum SummaryDataState {
		summary,
		explanation
	}

	public DataUIControl dataUIControl;

	public UILabel header;
	public GameObject TableItem;	
	public GameObject TableItemBackButton;
	public GameObject TableItemDescription;
	public GameObject SubmaintableText;
	public UITable table;
	public UIDraggablePanel dragPanel;

	public GameObject NextButton;
	public GameObject PreviousButton;
	public GameObject background;

	/// <summary>
	/// Every row added by UpdateContent, kept so the next rebuild can destroy them.
	/// </summary>
	private List<GameObject> tableItems = new List<GameObject>();
	/// <summary>
	/// Label text of the clicked row, used as the header and as the ChemDB lookup key in
	/// explanation mode.
	/// </summary>
	private string itemToExplain;

	/// <summary>
	///  these must match the database item names
	/// </summary>
	public ElementProperty[] properties;

	private SummaryDataState _state;

	public SummaryDataState State {
		get { return _state; }
		set { _state = value; }
	}

	/// <summary>
	/// Created only in Start, so the UpdateContent call in OnEnable runs before it exists and
	/// renders with State's default value, summary.
	/// </summary>
	SKStateMachine<SummaryDataControl> _machine;

	void OnEnable () {
		Messenger.AddListener("GoBack", OnGoBack);
		PSEControl.onElementSelectionChange += UpdateContent;
		UpdateContent (PSEControl.CurrentElement);

		// Added on every enable and removed in OnDisable, so the handlers do not stack across
		// re-enables.
		UIEventListener.Get(NextButton).onClick += OnNextButtonClick;
		UIEventListener.Get(PreviousButton).onClick += OnPreviousButtonClick;
	}

	void OnDisable() {
		Messenger.RemoveListener("GoBack", OnGoBack);
		PSEControl.onElementSelectionChange -= UpdateContent;
		UIEventListener.Get(NextButton).onClick -= OnNextButtonClick;
		UIEventListener.Get(PreviousButton).onClick -= OnPreviousButtonClick;
	}

	void Start () {
		_machine = new SKStateMachine<SummaryDataControl>(this, new SummaryDefaultState());
		if (GAME.BuildType.ScrollCorrection) {
			float scrollWeelFactor = dragPanel.scrollWheelFactor;
			float momentum = dragPanel.momentumAmount;
			// Inverts and scales down scrolling: a wheel factor of 0.1 becomes -0.02 and a
			// momentum of 35 becomes 7.
			dragPanel.scrollWheelFactor = (scrollWeelFactor * (-1))/5;
			dragPanel.momentumAmount = momentum/5.0f;
		}
	}
		
	void OnGoBack() {
		Debug.Log("GO BACK");
		_machine.changeState<SummaryDefaultState>();
	}

	void OnDrag(GameObject go, Vector2 pos) {
		Debug.Log("pos: " + pos.ToString());
		if (pos.x < -25f) {
		}
	}

	private void OnNextButtonClick(GameObject go) {
		if (dragPanel != null) {
			dragPanel.ResetPosition();
		}
		int symbolIndex = ChemDB.GetElementIndex(PSEControl.CurrentElement);
		// Moves only while the index is below ElementCount; previous stops at index 1.
		if (symbolIndex < ChemDB.ElementCount) {		
			string nextSymbol;
			nextSymbol = ChemDB.GetElementSymbol(++symbolIndex);	
			PSEControl.CurrentElement = nextSymbol.Trim();	
		}
		// Returns to summary mode even when the element did not change, which also leaves an open
		// explanation.
		_machine.changeState<SummaryDefaultState>();
	}

	private void OnPreviousButtonClick(GameObject go) {
		if (dragPanel != null) {
			dragPanel.ResetPosition();
		}
		int symbolIndex = ChemDB.GetElementIndex(PSEControl.CurrentElement);
		if (symbolIndex > 1) {		
			string previousSymbol;
			previousSymbol = ChemDB.GetElementSymbol(--symbolIndex);	
			PSEControl.CurrentElement = previousSymbol.Trim();
		}
		_machine.changeState<SummaryDefaultState>();
	}

	//item clicked so show the detail
	void OnSummaryItemButtonClick(GameObject go) {
		if(dragPanel != null) {
			dragPanel.ResetPosition();
			dragPanel.UpdateScrollbars(true);
		}
		// Takes the text of the first UILabel under the clicked button as the item to explain.
		itemToExplain = go.GetComponentInChildren<UILabel>().text;

		_machine.changeState<SummaryExplanationState>();
	}

	public void UpdateContent(string currentElement) {

		//update the text labels
		if (table == null) {
			return;
		}
		// Destroys the rows of the previous build before adding new ones, and scrolls back to the
		// top.
		if(tableItems.Count > 0) {
			foreach (GameObject go in tableItems) {
				NGUITools.Destroy(go);
			}
			
			tableItems.Clear();
			table.Reposition();

			if(dragPanel != null) {
				dragPanel.ResetPosition();
				dragPanel.UpdateScrollbars(true);
			}
		}

		if (State == SummaryDataState.summary) {
			if (currentElement != null) {
				
				header.text = "SUMMARY [" + ChemDB.GetElementName(currentElement) +"]";
				foreach (var elem in properties)
				{
					GameObject item = NGUITools.AddChild(table.gameObject, TableItem);										
					UILabel[] texts = item.GetComponentsInChildren<UILabel>();
					foreach (var uiLabel in texts)
					{
						// Row titles come from the enum name with underscores as spaces, so
						// ELECTRON_CONFIGURATION shows as "ELECTRON CONFIGURATION". Rows follow
						// the order of the properties array.
						string prop = System.Enum.GetName(typeof(ElementProperty), elem).Replace("_", " ");
						// Only labels named "item" and "value" in the row prefab are filled; other
						// labels keep their prefab text.
						if (uiLabel.name == "item") {
							uiLabel.text = prop;
						}
						else if (uiLabel.name == "value") {
							uiLabel.text = ChemDB.GetElementPropertyRaw(currentElement, elem);
						}
					}
					UIButton button = item.GetComponentInChildren<UIButton>();				
					// Each new row's button gets the click handler; rows are destroyed on rebuild,
					// so handlers do not pile up.
					UIEventListener.Get(button.gameObject).onClick += OnSummaryItemButtonClick;
					tableItems.Add(item);
					table.Reposition();
				}			
			}
			else {
				// With no element, only the header is set (to the name for "H") and no rows are
				// added.
				header.text = "SUMMARY [" + ChemDB.GetElementName("H") +"]";
			}		
		}

		else if (State == SummaryDataState.explanation) {

			if(dragPanel != null) {
				dragPanel.ResetPosition();
				dragPanel.UpdateScrollbars(true);
			}

			header.text = itemToExplain;

			GameObject item = NGUITools.AddChild(table.gameObject, TableItemBackButton);
			// The numeric prefixes in these names set the order if the table sorts its children by
			// name.
			item.name = "0$BackButton";
			tableItems.Add(item);

			GameObject explanationItem = NGUITools.AddChild(table.gameObject, SubmaintableText);
			explanationItem.name = "2$Explanation Label";


			UILabel uiLabel = explanationItem.GetComponentInChildren<UILabel>();
			// The trimmed row title is the lookup key; literal backslash-n pairs in the text
			// become real line breaks.
			uiLabel.text = ChemDB.GetItemExplanation(itemToExplain.Trim()).Replace("\\n", "\n");
			tableItems.Add(explanationItem);
			
			table.Reposition();

			// Resets the scroll again after Reposition so the view fits the newly laid-out
			// explanation.
			if(dragPanel != null) {
				dragPanel.ResetPosition();
				dragPanel.UpdateScrollbars(true);
			}
		} 		
		table.Reposition ();
	}
}

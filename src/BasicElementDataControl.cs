/*
 * Fills the basic element detail labels from ChemDB and lets the user step to a neighbouring
 * element. While enabled it listens to PSEControl.onElementSelectionChange and redraws through
 * UpdateData. Its own previous and next buttons change PSEControl.CurrentElement, redraw directly
 * and broadcast "UpdateData" with the new symbol.
 */
using UnityEngine;

public class BasicElementDataControl : MonoBehaviour {

	public UILabel Symbol;
	public UILabel Name;
	public UILabel Type;
	public UISprite TypeColor;
	public UILabel AtomicMass;
	public UILabel ElectronConfiguration;
	public UILabel StableIsotopes;
	public UILabel OxidationStates;

	public UILabel NavCurrentElement;
	public GameObject NavPrevious;
	public GameObject NavNext;

	void OnEnable () {
		UIEventListener.Get(NavPrevious).onClick += OnNavPrevious;
		UIEventListener.Get(NavNext).onClick += OnNavNext;

		PSEControl.onElementSelectionChange += OnElementSelectionChange;
   }

	void OnDisable() {
		// Skips unsubscribing for a nav object that is unassigned or already destroyed, which
		// Unity reports as == null.
		if(NavPrevious != null) {
			UIEventListener.Get(NavPrevious).onClick -= OnNavPrevious;
		}
		if(NavNext != null) {
			UIEventListener.Get(NavNext).onClick -= OnNavNext;
		}

		PSEControl.onElementSelectionChange -= OnElementSelectionChange;
	}

	void Start () {	
	}

	private void OnElementSelectionChange(string element) {
		UpdateData(element);
	}

	public void UpdateData(string element) {
		NavCurrentElement.text = ChemDB.GetElementPropertyRaw (element, ElementProperty.SYMBOL);
		Symbol.text = ChemDB.GetElementPropertyRaw (element, ElementProperty.SYMBOL);             
		// Appends the atomic number in parentheses, so a name X with atomic number 6 shows as "X
		// (6)".
		Name.text = ChemDB.GetElementPropertyRaw (element, ElementProperty.ENGLISH_NAME) + " (" + ChemDB.GetElementPropertyRaw (element, ElementProperty.ATOMIC_NUMBER) + ")";
		Type.text = ChemDB.GetElementNameType (element);
		TypeColor.color = ChemDB.GetElementColorType (element);
		AtomicMass.text = ChemDB.GetElementPropertyRaw (element, ElementProperty.ATOMIC_WEIGHT);
		ElectronConfiguration.text = ChemDB.GetElementPropertyRaw (element, ElementProperty.ELECTRON_CONFIGURATION);
		StableIsotopes.text = ChemDB.GetElementPropertyRaw (element, ElementProperty.STABLE_ISOTOPES);
		
		string oxidationStatesRaw = ChemDB.GetElementPropertyRaw (element, ElementProperty.OXIDATION_STATES);		
		// Oxidation states are stored '|'-separated and shown one per line, each followed by a
		// newline, so "+1|-1" becomes "+1\n-1\n".
		string[] oxidationStates = oxidationStatesRaw.Split('|');
		string sendString = string.Empty;
		foreach (string s in oxidationStates) {
			sendString += s + "\n";
		}
		OxidationStates.text = sendString;
	}

	private void OnNavNext(GameObject go) {
		int symbolIndex = ChemDB.GetElementIndex(PSEControl.CurrentElement);		
		// Steps forward only while the index is below ElementCount, so the last element stays
		// selected; the trimmed symbol becomes the new CurrentElement.
		if (symbolIndex < ChemDB.ElementCount) {
			string nextSymbol;
			nextSymbol = ChemDB.GetElementSymbol(++symbolIndex);	
			PSEControl.CurrentElement = nextSymbol.Trim();
		}
		// Redraws and broadcasts even when the index did not move.
		UpdateData (PSEControl.CurrentElement);
		Messenger<string>.Broadcast ("UpdateData", PSEControl.CurrentElement);

	}
	
	private void OnNavPrevious(GameObject go) {
		int symbolIndex = ChemDB.GetElementIndex(PSEControl.CurrentElement);

		// At index 1 or below the selection stays put.
		if (symbolIndex > 1) {		
			string previousSymbol;
			previousSymbol = ChemDB.GetElementSymbol(--symbolIndex);	
			PSEControl.CurrentElement = previousSymbol.Trim();
		}
		UpdateData (PSEControl.CurrentElement);
		Messenger<string>.Broadcast ("UpdateData", PSEControl.CurrentElement);
	}
}

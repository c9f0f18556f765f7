/*
 * Shows the full details of the current element in labels and a colour sprite, reading each value
 * from ChemDB. It fills them on enable and in Start from pseControl's current element, and again
 * on each "UpdateInfo" message.
 */
using UnityEngine;

public class DefaultInfoControl : MonoBehaviour {
    public PSEControl pseControl;
    public UILabel symbol;
    /// <summary>
    /// Hides the inherited name member, so name here means this label.
    /// </summary>
    public UILabel name;
    public UILabel type;
    public UISprite color;
    public UILabel group;
    public UILabel atomicNumber;
    public UILabel atomicWeight;
    public UILabel location;
    public UILabel electronConfiguration;
    public UILabel oxidationStates;
    public UILabel phase;

    private void OnEnable()
    {
        Messenger<string>.AddListener("UpdateInfo", OnInfoUpdate);
        // Refreshes at once on enable, so the labels are not stale while waiting for the next
        // message.
        OnInfoUpdate(pseControl.GetCurrentElement());
    }

    private void OnDisable()
    {
        Messenger<string>.RemoveListener("UpdateInfo", OnInfoUpdate);
    }

    private void OnInfoUpdate(string elementSymbol)
    {
        symbol.text = elementSymbol;
        type.text = ChemDB.GetElementNameType(elementSymbol);
		type.color = Color.white;
        color.color = ChemDB.GetElementColorType(elementSymbol);

        string latinName = ChemDB.GetElementProperty(elementSymbol, ElementProperty.LATIN_NAME);
        string standardName = ChemDB.GetElementName(elementSymbol);
        // The Latin name is added on a second line only when it differs from the standard name,
        // ignoring surrounding spaces.
        if(latinName.Trim().Equals(standardName.Trim()))
        {
            name.text = standardName;
        }
        else
        {
            name.text = standardName + "\n" + latinName;
        }

        atomicWeight.text = "Atomic Weight: " + ChemDB.GetElementProperty(elementSymbol, ElementProperty.ATOMIC_WEIGHT);
        // Joins group, period and block with bars; for example group 1, period 2 and block s give
        // "1|2|s".
        location.text = ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.GROUP) + "|" + ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.PERIOD) + "|" + ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.BLOCK);
        electronConfiguration.text = ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.ELECTRON_CONFIGURATION);
        oxidationStates.text = ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.OXIDATION_STATES);
        phase.text = ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.PHASE);
        group.text = ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.GROUP);
        atomicNumber.text = ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.ATOMIC_NUMBER);
    }

	// Use this for initialization
	void Start()
    {
		type.color = Color.white;
        OnInfoUpdate(pseControl.GetCurrentElement());
	}

}

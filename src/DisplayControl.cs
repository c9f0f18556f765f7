/*
 * Holds the typed "from" value, the chosen from and to units, and the converted "to" value. Digit
 * keys arrive as "OnDigitNumberClicked" messages and go through the FromDisplayValue setter, which
 * edits the text, reconverts and raises OnFromDisplayChange. Unit choices come from
 * PanelUnitControl messages, and swaps come from SwapUnitButtonControl. Each choice updates the
 * unit labels and reconverts. A family change from ConvertorControl resets both units to the
 * family default and raises OnFromUnitChange, so PanelControl refreshes its rows. The unit
 * selection panel opens and closes through the scale tween, and is only filled or hidden once the
 * tween ends.
 */
using System.Globalization;
using UnityEngine;

public class DisplayControl : MonoBehaviour {

	public ConvertorControl conversionControlService;
    // Unit Selection Panel
    public GameObject UnitSelectionPanel;
    public UnitSelectionPanel UnitSelectionPanelControl;
    // From and To unit Selection Buttons
    public GameObject FromUnitSelectionButtonTrigger;
    public GameObject ToUnitSelectionButtonTrigger;
    // Swap Unit Button
    public SwapUnitButtonControl swapUnitButtonControl;
    // DigitalDisplayUnit
    public UILabel fromDigitalDisplayUnit;
    public UILabel toDigitalDisplayUnit;
    // Animations
    public TweenScale ts;
    /// <summary>
    /// Flipped at click time, before the tween runs, so OnScaleTweenFinished can tell whether the
    /// finished tween was opening or closing the panel.
    /// </summary>
    private bool isUnitSelectionPanelVisibile = false;

	public delegate void onChange(string value, string unit);
	/// <summary>
	/// These events are static, so subscribers such as PanelControl attach to the class itself
	/// rather than to an instance.
	/// </summary>
	public static event onChange OnFromDisplayChange;
	public static event onChange OnDisplayRefresh;
	public static event onChange OnFromUnitChange;

    public UILabel fromDisplayValueUI;
    public UILabel toDisplayValueUI;

	public UIPopupList FromUnitPopUpList;
    private string fromUnit;

    public UIPopupList ToUnitPopUpList;
    private string toUnit;

    public string FromDisplayValue
    {
        get
        {
            return fromDisplayValueUI.text;
        }
        set
        {
            // Only the match is done on a lower-cased copy, so "CLR" also clears. Digits are
            // appended from the original value.
            string valueString = value.ToLower();

            switch (valueString)
            {
                case "clr":
                    fromDisplayValueUI.text = "0";
                    break;
                case "del":
                    // "del" drops the last character, for example "12.5" becomes "12.". A single
                    // non-zero digit falls back to "0", and "0" stays "0".
                    if (fromDisplayValueUI.text.Length > 1)
                    {
                        fromDisplayValueUI.text = fromDisplayValueUI.text.Remove(fromDisplayValueUI.text.Length - 1);
                    }
                    else if (fromDisplayValueUI.text.Length == 1 && fromDisplayValueUI.text != "0")
                    {
                        fromDisplayValueUI.text = "0";
                    }
                    break;
                case ".":
                    // The decimal point is added at most once. With "0" showing, "." gives "0.".
                    if (!fromDisplayValueUI.text.Contains("."))
                    {
                        fromDisplayValueUI.text += ".";
                    }
                    break;
                default:
                    // A lone "0" is replaced by the first digit, so "0" then "7" gives "7" rather
                    // than "07".
                    if (fromDisplayValueUI.text == "0")
                    {
                        if (valueString == ".")
                        {
                            fromDisplayValueUI.text += value;
                        }
                        else
                        {
                            fromDisplayValueUI.text = value;
                        }
                    }
                    else
                    {
                        fromDisplayValueUI.text += value;
                    }
                    break;
            }
            // Every key press, including "clr" and "del", reconverts and notifies listeners with
            // the new text and the current from unit.
            UpdateToDisplay(fromDisplayValueUI.text);

            if (OnFromDisplayChange != null)
            {
                OnFromDisplayChange(fromDisplayValueUI.text, fromUnit);
            }
        }
    }

    public string ToDisplayValue
    {
        get
        {
            return toDisplayValueUI.text;
        }
        set
        {
            toDisplayValueUI.text = value;
        }
    }
    
    #region UnityRegion
    void Awake()
	{
		// These popup selections are only used by the "clr" conversion in Start. SetDefaultUnits
		// then overwrites both units.
		fromUnit = FromUnitPopUpList.selection;
        toUnit = ToUnitPopUpList.selection;
    }
    private void OnEnable()
    {
        UIEventListener.Get(FromUnitSelectionButtonTrigger).onClick += FromUnitSelectionButtonClick;
        UIEventListener.Get(ToUnitSelectionButtonTrigger).onClick += ToUnitSelectionButtonClick;
        Messenger<string>.AddListener("OnDigitNumberClicked", OnDigitClick);
        Messenger<string>.AddListener("OnUnitSelection", OnUnitSelection);
        Messenger.AddListener("OnUnitSwap", SwapUnits);
        Messenger<string>.AddListener("OnFromUnitSelection", OnFromUnitSelection);
        Messenger<string>.AddListener("OnToUnitSelection", OnToUnitSelection);
        conversionControlService.OnFamilyUnitChange += OnUnitFamilyChange;
    }

    private void OnDisable()
    {
        if (FromUnitSelectionButtonTrigger)
        {
            UIEventListener.Get(FromUnitSelectionButtonTrigger).onClick -= FromUnitSelectionButtonClick;
        }
        if (ToUnitSelectionButtonTrigger)
        {
            UIEventListener.Get(ToUnitSelectionButtonTrigger).onClick -= ToUnitSelectionButtonClick;
        }
        Messenger<string>.RemoveListener("OnDigitNumberClicked", OnDigitClick);
        Messenger<string>.RemoveListener("OnUnitSelection", OnUnitSelection);
        Messenger.RemoveListener("OnUnitSwap", SwapUnits);
        Messenger<string>.RemoveListener("OnFromUnitSelection", OnFromUnitSelection);
        Messenger<string>.RemoveListener("OnToUnitSelection", OnToUnitSelection);
        conversionControlService.OnFamilyUnitChange -= OnUnitFamilyChange;
    }

	void Start ()
	{
		FromDisplayValue = "clr";
        SetDefaultUnits();
    }

    #endregion UnityRegion

    #region CALLBACKS

    public void UpdateFromDisplay(string v)
    {		
    }

	public void UpdateToDisplay(string v)
	{
        double fromValue;
        // Parsing uses the invariant culture, so "." is the separator. "1." parses as 1, and text
        // that fails to parse converts as 0.
        double.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out fromValue);
        double toValue = conversionControlService.Convert(fromValue, fromUnit, toUnit);
        // Narrowing to float before ToString keeps roughly seven significant digits, and the text
        // is formatted with the current culture.
        ToDisplayValue = ((float)toValue).ToString();
	}

    public void OnFromUnitSelectionChange(string selection)
    {
        fromUnit = selection;
        if (OnFromUnitChange != null)
        {
            OnFromUnitChange(FromDisplayValue, fromUnit);
        }
        UpdateToDisplay(FromDisplayValue);
    }

    public void OnToUnitSelectionChange(string selection)
    {
        toUnit = selection;
        UpdateToDisplay(FromDisplayValue);
    }

    private void OnDigitClick(string d)
    {
        FromDisplayValue = d;
    }

    private void SetDefaultUnits()
    {
        // Both sides start on the family's default unit, so the first conversion maps the value to
        // itself.
        fromUnit = conversionControlService.GetDefaultUnit();
        toUnit = conversionControlService.GetDefaultUnit();

        fromDigitalDisplayUnit.text = fromUnit;
        // Both labels take fromUnit, which equals toUnit at this point.
        toDigitalDisplayUnit.text = fromUnit;
        swapUnitButtonControl.SetFromUnit(conversionControlService.GetUnitName(fromUnit).ToLower());
        swapUnitButtonControl.SetToUnit(conversionControlService.GetUnitName(fromUnit).ToLower());
    }

    /// <summary>
    /// Units are reset before reconverting so the conversion uses symbols that exist in the new
    /// family. The event then lets the panel rows reconvert too.
    /// </summary>
    private void OnUnitFamilyChange()
    {
        SetDefaultUnits();
        UpdateToDisplay(fromDisplayValueUI.text);
        if (OnFromUnitChange != null)
        {
            OnFromUnitChange(FromDisplayValue, fromUnit);
        }
    }

    public string GetFromUnit()
    {
        return fromUnit;
    }

    public string GetToUnit()
    {
        return toUnit;
    }

    #endregion CALLBACKS

    #region Events Handling
    /// <summary>
    /// When the tween ends on an open, the panel is filled with the current family's symbols and
    /// names. When it ends on a close, the panel is deactivated, which keeps it visible during the
    /// closing animation.
    /// </summary>
    void OnScaleTweenFinished()
    {

        if (isUnitSelectionPanelVisibile)
        {
            UnitSelectionPanelControl.HandleUnitSelection(conversionControlService.CurrentUnitConversionFamily, conversionControlService.GetUnitSymbols(), conversionControlService.GetUnitNames());
        }
        else
        {
            isUnitSelectionPanelVisibile = false;
            NGUITools.SetActive(UnitSelectionPanel, false);
        }
    }

    /// <summary>
    /// Both trigger buttons share this toggle. When opening, the panel is activated before the
    /// tween plays forward so the animation is visible.
    /// </summary>
    private void FromUnitSelectionButtonClick(GameObject go)
    {
        Debug.Log("FromUnitSelectionButtonClick!");
        if (isUnitSelectionPanelVisibile)
        {
            isUnitSelectionPanelVisibile = false;
            ts.Play(false);
        }
        else
        {
            NGUITools.SetActive(UnitSelectionPanel, true);
            isUnitSelectionPanelVisibile = true;
            ts.Play(true);
        }
    }

    private void ToUnitSelectionButtonClick(GameObject go)
    {
        Debug.Log("ToUnitSelectionButtonClick!");
        if (isUnitSelectionPanelVisibile)
        {
            isUnitSelectionPanelVisibile = false;
            ts.Play(false);
        }
        else
        {
            NGUITools.SetActive(UnitSelectionPanel, true);
            isUnitSelectionPanelVisibile = true;
            ts.Play(true);
        }
    }

    /// <summary>
    /// The parameter shadows the fromUnit field, which is updated inside OnFromUnitSelectionChange.
    /// </summary>
    private void OnFromUnitSelection(string fromUnit)
    {
        Debug.Log("From Unit Selected: " + fromUnit);
        OnFromUnitSelectionChange(fromUnit);
        fromDigitalDisplayUnit.text = fromUnit;
        // The trigger label reads as lower-cased unit name, then ", ", then the symbol.
        FromUnitSelectionButtonTrigger.GetComponent<UnitSelectionTriggerControl>().SetUnit(conversionControlService.GetUnitName(fromUnit).ToLower() + ", " + fromUnit);
        swapUnitButtonControl.SetFromUnit(conversionControlService.GetUnitName(fromUnit).ToLower());
    }

    private void OnToUnitSelection(string toUnit)
    {
        Debug.Log("To Unit Selected: " + toUnit);
        OnToUnitSelectionChange(toUnit);
        toDigitalDisplayUnit.text = toUnit;
        ToUnitSelectionButtonTrigger.GetComponent<UnitSelectionTriggerControl>().SetUnit(conversionControlService.GetUnitName(toUnit).ToLower() + ", " + toUnit);
        swapUnitButtonControl.SetToUnit(conversionControlService.GetUnitName(toUnit).ToLower());
    }

    /// <summary>
    /// Both units are captured first. With from A and to B, the first call sets from to B and
    /// converts B to B. The second call sets to A and converts B to A, so the final display shows
    /// the swapped pair.
    /// </summary>
    private void SwapUnits()
    {
        string currentFromUnit = fromUnit;
        string currentToUnit = toUnit;
        fromUnit = currentToUnit;
        OnFromUnitSelection(fromUnit);
        toUnit = currentFromUnit;
        OnToUnitSelection(toUnit);

    }

    /// <summary>
    /// Changes only the "to" side. The from unit and its labels are untouched.
    /// </summary>
    private void OnUnitSelection(string unit)
    {
        ToUnitSelectionButtonTrigger.GetComponent<UnitSelectionTriggerControl>().SetUnit(conversionControlService.GetUnitName(unit).ToLower() + ", " + unit);
        toDigitalDisplayUnit.text = unit;
        swapUnitButtonControl.SetToUnit(conversionControlService.GetUnitName(unit).ToLower());
        OnToUnitSelectionChange(unit);
    }


    #endregion Events/Message Handling
    
}

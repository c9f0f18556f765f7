/*
 * Converts values between units of one family at a time, and drives the switch between the display
 * and selection panels. Awake builds the Length family from its TextAsset. A "UnitFamilyChange"
 * message later swaps in another family and then raises OnFamilyUnitChange, so DisplayControl and
 * PanelControl can rebuild from the new data. OnEnable creates a fresh state machine whose init
 * state hides the selection panel and moves straight to the display state. The unit selection
 * button then flips between display and selection. Convert, the unit lists and the name lookups
 * all read whichever family object is current at the time of the call.
 */
using UnityEngine;
using System;
using System.Xml.XPath;

public class ConvertorControl : MonoBehaviour {

	/// <summary>
	/// Unit Family sources
	/// </summary>
	public TextAsset  LenghtUnitFamily,
		MassUnitFamily,
		AreaUnitFamily,
		AngleUnitFamily,
		EnergyUnitFamily,
		PowerUnitFamily,
		DensityUnitFamily,
		PressureUnitFamily,
		VelocityUnitFamily,
		SoundUnitFamily,
		TimeUnitFamily,
		VolumeUnitFamily,
		MetricPrefixesUnitFamily,
		CapacitanceUnitFamily,
		ConductanceUnitFamily,
		CurrentUnitFamily,
		ChargeUnitFamily,
		ConcentrationMolarUnitFamily;

	/// <summary>
	/// The selected unit label. This will showup at the unit selection button
	/// </summary>
	public UILabel selectedUnitLabel;

	/// <summary>
	/// The unit conversion family.
	/// </summary>
	private UnitConversionFamily unitConversionFamily;
		
	/// <summary>
	/// The state machine switching between the display and selection panels.
	/// </summary>
	private SKStateMachine<ConvertorControl>    _machine;
	
	/// <summary>
	/// Raised only by OnUnitFamilyChangeHandler, after the new family object has been built, so
	/// handlers can read the new symbols and default unit.
	/// </summary>
	public delegate void onChange();
	public event onChange OnFamilyUnitChange;

	/// <summary>
	/// The current unit conversion family.
	/// </summary>
	public string CurrentUnitConversionFamily{ get; set;}
    // UI
    public GameObject unitSelectionButton;
    public GameObject DisplayPanel;
    public GameObject SelectionPanel;
    public GameObject MenuButton;

    /// <summary>
    /// The state machine is rebuilt on every enable and starts in ConvertorInitState, so
    /// re-enabling the object always lands back on the display panel with the selection panel
    /// hidden.
    /// </summary>
    void OnEnable()
    {
        _machine = new SKStateMachine<ConvertorControl>(this, new ConvertorInitState());
        _machine.onStateChanged += OnStateChange;

        if (unitSelectionButton)
        {
            UIEventListener.Get(unitSelectionButton).onClick += OnUnitSelectionButtonClick;
        }
        if (MenuButton)
        {
            UIEventListener.Get(MenuButton).onClick += OnMenuButtonClick;
        }
        // The string payload is the family label text sent by PanelUnitFamilyControl, and it must
        // match one of the switch cases in SetUnitConversionFamily.
        Messenger<string>.AddListener("UnitFamilyChange", OnUnitFamilyChangeHandler);
    }

	void OnDisable()
	{
		// This relies on OnEnable having run first, since _machine is only created there.
		_machine.onStateChanged -= OnStateChange;
        Messenger<string>.RemoveListener("UnitFamilyChange", OnUnitFamilyChangeHandler);
        if (unitSelectionButton)
        {
            UIEventListener.Get(unitSelectionButton).onClick -= OnUnitSelectionButtonClick;
        }
        if (MenuButton)
        {
            UIEventListener.Get(MenuButton).onClick -= OnMenuButtonClick;
        }

    }

	void Awake()
	{
        // Building the family in Awake makes it available before any Start runs, for example
        // DisplayControl.Start, which asks for the default unit.
        CurrentUnitConversionFamily = "Length";
        SetUnitConversionFamily(CurrentUnitConversionFamily);
	}

	/// <summary>
	/// Sets the unit conversion family.
	/// </summary>
	/// <param name="unitFamily">Unit family.</param>
	private void SetUnitConversionFamily(string unitFamily)
	{
		// Keys are exact, case-sensitive family names. A name that matches no case leaves the
		// previous family object in place, while CurrentUnitConversionFamily and the label already
		// show the new name.
		switch(unitFamily)
		{
			case "Length":
				unitConversionFamily = new UnitConversionFamilyLength(LenghtUnitFamily);
				break;
			case "Mass":
				unitConversionFamily = new UnitConversionFamilyMass(MassUnitFamily);
				break;
			case "Area":
				unitConversionFamily = new UnitConversionFamilyArea(AreaUnitFamily);
				break;
			case "Angle":
				unitConversionFamily = new UnitConversionFamilyAngle(AngleUnitFamily);
				break;
			case "Energy":
				unitConversionFamily = new UnitConversionFamilyEnergy(EnergyUnitFamily);
				break;
			case "Power":
				unitConversionFamily = new UnitConversionFamilyPower(PowerUnitFamily);
				break;
			case "Density":
				unitConversionFamily = new UnitConversionFamilyDensity(DensityUnitFamily);
				break;
			case "Pressure":
				unitConversionFamily = new UnitConversionFamilyPressure(PressureUnitFamily);
				break;
			case "Velocity":
				unitConversionFamily = new UnitConversionFamilyVelocity(VelocityUnitFamily);
				break;
			case "Sound":
				unitConversionFamily = new UnitConversionFamilySound(SoundUnitFamily);
				break;
			case "Time":
				unitConversionFamily = new UnitConversionFamilyTime(TimeUnitFamily);
				break;
			case "Volume":
				unitConversionFamily = new UnitConversionFamilyVolume(VolumeUnitFamily);
				break;
			case "Metric Prefixes":
				unitConversionFamily = new UnitConversionFamilyMetricPrefixes(MetricPrefixesUnitFamily);
				break;
			case "Capacitance":
				unitConversionFamily = new UnitConversionFamilyCapacitance(CapacitanceUnitFamily);
				break;
			case "Conductance":
				unitConversionFamily = new UnitConversionFamilyConductance(ConductanceUnitFamily);
				break;
			case "Current":
				unitConversionFamily = new UnitConversionFamilyCurrent(CurrentUnitFamily);
				break;
			case "Charge":
				unitConversionFamily = new UnitConversionFamilyCharge(ChargeUnitFamily);
				break;
			case "Concentration-Molar":
				unitConversionFamily = new UnitConversionFamilyConcentrationMolar(ConcentrationMolarUnitFamily);
				break;
		}
	}

	void Start ()
	{
		
	}
	
	private void OnStateChange()
	{
		Debug.Log("State Changed to: " + _machine.currentState);
	}

	/// <summary>
	/// Raises the unit selection button click event.
	/// </summary>
	/// <param name="go">Go.</param>
	private void OnUnitSelectionButtonClick(GameObject go)
	{
		// The button toggles between selection and display. In any other state, such as init, a
		// click does nothing.
		var currState = _machine.currentState.GetType();
		if(currState == typeof(ConvertorSelectionState))
		{
			_machine.changeState<ConvertorDisplayState>();
		}
		else if(currState == typeof(ConvertorDisplayState))
		{
			_machine.changeState<ConvertorSelectionState>();
		}
	}

	/// <summary>
	/// Raises the unit family change handler event.
	/// </summary>
	/// <param name="unitFamily">Unit family.</param>
	private void OnUnitFamilyChangeHandler(string unitFamily)
	{
		// Sending the family that is already current is ignored, so nothing is rebuilt and no
		// events fire.
		if(CurrentUnitConversionFamily != unitFamily)
		{
			CurrentUnitConversionFamily = unitFamily;
			selectedUnitLabel.text = CurrentUnitConversionFamily;
			// Moving to the display state ends the selection state, which hides the selection
			// panel before the units are rebuilt.
			_machine.changeState<ConvertorDisplayState>();

			SetUnitConversionFamily(CurrentUnitConversionFamily);

			// The "UpdateFamilyUnits" broadcast sits inside this check, so it is only sent when at
			// least one handler is attached to OnFamilyUnitChange.
			if(OnFamilyUnitChange != null)
			{
				OnFamilyUnitChange();
                Messenger.Broadcast("UpdateFamilyUnits");
            }
		}
	}

	/// <summary>
	/// Convert the specified fromVal, fromUnit and toUnit.
	/// </summary>
	/// <param name="fromVal">From Value.</param>
	/// <param name="fromUnit">From Unit.</param>
	/// <param name="toUnit">To Unit.</param>
	public double Convert(double fromVal, string fromUnit, string toUnit)
	{
		// The current family does the conversion, so the unit symbols must belong to that family.
		return unitConversionFamily.Convert(fromVal, fromUnit, toUnit);
	}
	
	/// <summary>
	/// Gets the unit symbols.
	/// </summary>
	/// <returns>The unit symbols.</returns>
	public string[] GetUnitSymbols()
	{
		return unitConversionFamily.UnitSymbols;
	}

	/// <summary>
	/// Gets the unit names.
	/// </summary>
	/// <returns>The unit names.</returns>
	public string[] GetUnitNames()
	{
		return unitConversionFamily.UnitNames;
	}

	/// <summary>
	/// Gets the unit conversions.
	/// </summary>
	/// <returns>The unit conversions.</returns>
	public double[] GetUnitConversions()
	{
		return unitConversionFamily.UnitConversions;
	}

	public string GetDefaultUnit()
	{
		return unitConversionFamily.DefaultUnit;
	}
	
	public string GetDefaultUnitName()
	{
		string defUnitName = string.Empty;
				
		// Returns an empty string when the family's default unit has no entry in its units
		// dictionary.
		if(unitConversionFamily.units.ContainsKey(GetDefaultUnit()))
		{
			defUnitName = unitConversionFamily.units[GetDefaultUnit()].UnitName;
		}
		
		return defUnitName;
	}

	public string GetUnitName(string unit)
	{
		string unitName = string.Empty;
		
		// An unknown symbol yields an empty string. Callers lower-case it and append ", symbol",
		// so the label shows just ", symbol".
		if(unitConversionFamily.units.ContainsKey(unit))
		{
			unitName = unitConversionFamily.units[unit].UnitName;
		}
		
		return unitName;
	}

    private void OnMenuButtonClick(GameObject go)
    {
        // The menu button only logs for now.
        Debug.Log("Open Menu");
    }
}

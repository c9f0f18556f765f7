using UnityEngine;

/// <summary>
/// This is a simple control for the properties slider. It compartmentalizes properties exclusive
/// to the properties slider GUI element an makes them easier to use with other classes
/// </summary>
public class PropertySliderControl : MonoBehaviour 
{
	public delegate void onChange(float val);
	/// <summary>
	/// This event is static, so handlers hear changes from any slider instance and stay attached
	/// until removed.
	/// </summary>
	public static event onChange OnChangeHandler;
	public GameObject SliderUI, CurrentValueUI;
	public UILabel current;
	public UISlider propertySlider;
	public UISprite thumb;

	private float minValue, maxValue, currentTemperature;

	/// <summary>
	/// The setter raises OnChangeHandler only when the value changes; assigning the same
	/// temperature fires nothing.
	/// </summary>
	public float CurrentTemperature
	{
		get
		{
			return currentTemperature;
		}
		set
		{
			if(currentTemperature != value)
			{
				currentTemperature = value;
				if(OnChangeHandler != null)
				{
					OnChangeHandler(currentTemperature);
				}
			}
		}
	}

	/// <summary>
	/// Hides the slider before any Start runs; Active(true) must be called to show it.
	/// </summary>
	private void Awake()
	{
		// by default, the slider is not active, you must call the function "Open" to activate it
		Active(false);
	}

	/// <summary>
	/// With 1000 steps over 0–6000 K, one step is about 6 K. The start value gives 0.04883 × 6000 ≈
	/// 293 K. The handler is attached after that, so the initial value does not update
	/// CurrentTemperature or the label.
	/// </summary>
	private void Start()
	{
		// set the steps back to the orginal number of temperature curves
		SetNumberOfSteps(1000);
		// set the limits of the temperature slider
		SetMaxValue(6000f);
		// set the current percentage of the slider, value based on default temperature curve
		propertySlider.sliderValue = 0.04883f;
		// this function is always listening, it's where we do our drag management
		propertySlider.onValueChange += OnSliderChange;
	}
	
	/// <summary>
	/// Temperature is the slider fraction times maxValue, e.g. 0.5 × 6000 = 3000.0 K. It reads
	/// sliderValue rather than the passed value.
	/// </summary>
	private void OnSliderChange(float value)
	{
		// display the temperature
		CurrentTemperature = propertySlider.sliderValue * maxValue;

		// display the temp in the upper left corner of the body
		current.text = CurrentTemperature.ToString("f1") + "K";
		// display the temp over the sprite thumb
		CurrentValueUI.transform.position = thumb.gameObject.transform.position;
	}
	
	// set the number of temperature curves
	public void SetNumberOfSteps(int steps)
	{
		// Controls how finely the slider divides its range.
		propertySlider.numberOfSteps = steps;
	}
	
	// set the max temperature
	public void SetMaxValue(float max)
	{
		// Affects only later slider changes; the current temperature is not recomputed.
		maxValue = max;
	}

	// set the active state of the property slider
	public void Active(bool b)
	{
		// Toggles the whole slider object, including its value display.
		NGUITools.SetActive(SliderUI,b);
	}
}

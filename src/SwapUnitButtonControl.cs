/*
 * On click, broadcasts "OnUnitSwap" for DisplayControl. Its two labels are set by DisplayControl
 * to the lower-cased unit names.
 */
using UnityEngine;

public class SwapUnitButtonControl : MonoBehaviour {

    public UILabel FromUnitText;
    public UILabel ToUnitText;

	void OnEnable()
	{

	}

	void OnDisable()
	{

	}

	void Start ()
	{
	
	}

    void OnClick()
    {
        Debug.Log("Swap Button Clicked!");
        Messenger.Broadcast("OnUnitSwap");
    }

    public void SetFromUnit(string fromUnit)
    {
        FromUnitText.text = fromUnit;
    }

    public void SetToUnit(string toUnit)
    {
        ToUnitText.text = toUnit;
    }
}

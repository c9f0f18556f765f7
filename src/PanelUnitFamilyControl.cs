/*
 * On click, broadcasts this item's family label text as "UnitFamilyChange". The text must match a
 * family name in ConvertorControl's switch.
 */
using UnityEngine;

public class PanelUnitFamilyControl : MonoBehaviour {

	public UILabel unitFamilyName;
	
	void Awake ()
	{	
	}

	void OnClick()
	{
        Debug.Log("Unit family change: "+unitFamilyName.text);
		Messenger<string>.Broadcast("UnitFamilyChange", unitFamilyName.text);
	}

    public void SetUnitFamilyName(string name)
    {
        unitFamilyName.text = name;
    }
	
}

/*
 * Shows the current element's name with its melting and boiling temperatures from ChemDB, filling
 * them on enable and on each "UpdateInfo" message.
 */
using UnityEngine;

public class StateInfoControl : MonoBehaviour {
    public PSEControl pseControl;

    /// <summary>
    /// Hides the inherited name member, so name here means this label.
    /// </summary>
    public UILabel name;
    public UILabel meltingPoint;
    public UILabel boilingPoint;

    private void OnEnable()
    {
        Messenger<string>.AddListener("UpdateInfo", OnInfoUpdate);
        OnInfoUpdate(pseControl.GetCurrentElement());
    }

    private void OnDisable()
    {
        Messenger<string>.RemoveListener("UpdateInfo", OnInfoUpdate);
    }

    private void OnInfoUpdate (string sym)
	{
		name.text = ChemDB.GetElementName(sym);
		meltingPoint.text = "Melting (F): " + ChemDB.GetElementMeltingTemperature(sym).ToString() + "K";
		boilingPoint.text = "Boiling (F): " + ChemDB.GetElementBoilingTemperature (sym).ToString () + "K";
    }

	private void Start ()
	{
	
	}
}

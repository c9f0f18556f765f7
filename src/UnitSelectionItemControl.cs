/*
 * Shows a unit as "name, symbol" and keeps its symbol in Unit.
 */
using UnityEngine;

public class UnitSelectionItemControl : MonoBehaviour {

	public UILabel unitLabel;

	public string Unit;

	void Start ()
	{
	
	}
	
	public void Init(string unitSymbol, string unitName)
	{
		unitLabel.text = unitName + ", " + unitSymbol;
		Unit = unitSymbol;
	}
}

/*
 * Looks up the OptionsUIControl on the active object named OptionsUI at Start.
 */
using UnityEngine;

public class OptionsUIToggleControl : MonoBehaviour 
{
	private OptionsUIControl optionsUIControl;
	private bool toggle;

	private void Start()
	{
		optionsUIControl = GameObject.Find("OptionsUI").GetComponent<OptionsUIControl>();
	}
	
	private void OnClick()
	{
		
	}
}

/*
 * Switches a tab button between an active look (a caller-chosen background with a yellow label)
 * and an inactive look (the Awake background with a black label).
 */
using UnityEngine;

public class ElementPanelButtonControl : MonoBehaviour {

	public UISprite background;
	public UILabel label;

	Color defaultColor;

	// Use this for initialization
	void Awake () {
		// Captured before any SetButtonActive call, so SetButtonInactive can restore it.
		this.defaultColor = this.background.color;
	}

	public void SetButtonActive(Color backgroundColor)
	{
		this.background.color = backgroundColor;
		this.label.color = Color.yellow;
	}

	public void SetButtonInactive()
	{
		this.background.color = this.defaultColor;
		this.label.color = Color.black;
	}

}

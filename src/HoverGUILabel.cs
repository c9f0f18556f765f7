/*
 * Hover label that fades its NGUI panel in, moves label and sprite to the mouse, and shows the
 * rigidbody's object name; Clear empties and hides it.
 */
using UnityEngine;

public class HoverGUILabel : HoverGUI
{
	private UIPanel panel;
	private UILabel label;
	private UISprite sprite;
	
	private Rigidbody rb;
	
	public override void Start()
	{
		base.Start();
		
		panel = GetComponentInChildren<UIPanel>();
		label = GetComponentInChildren<UILabel>();
		sprite = GetComponentInChildren<UISprite>();
		
		// Registered so the base SetWidgetPosition moves both widgets together.
		widgets.Add(label);
		widgets.Add(sprite);
	}
	
	public override void Set(Collider col, Vector3 pos)
	{
		// Alpha is raised only when the label goes from inactive to active.
		if (!Active)
		{
			panel.alpha = 1.0f; 
		}

		Active = true;
		
		SetWidgetPosition(pos);
		
		// rb follows the current collider, which may have no rigidbody.
		if (rb != col.attachedRigidbody)
		{
			rb = col.attachedRigidbody;
		}
		
		// If the collider has no rigidbody, the previous text stays.
		if (label && rb)
		{
			label.text = col.attachedRigidbody.gameObject.name;
		}
	}
	
	public override void Clear()
	{
		Active = false;
		
		if (label)
		{
			label.text = string.Empty;	
		}
		
		panel.alpha = 0.0f;
	}
}

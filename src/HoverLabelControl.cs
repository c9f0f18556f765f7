/*
 * Places one NGUI label near a screen point, turning the point into a world position through the
 * UI camera and then into local space, with a horizontal offset. The text comes from the
 * collider's rigidbody object or from a given string, and DisableHoverLabel empties it.
 */
using UnityEngine;

public class HoverLabelControl : MonoBehaviour
{
	public Camera uiCamera;
	public float offset;
	public UILabel hoverLabel;
	private bool labelActive;
	
	public bool LabelActive
	{
		get {return labelActive;}
		set
		{
			if (labelActive != value)
			{
				labelActive = value;
			}
		}
	}
	
	private void Start()
	{
		if (uiCamera == null)
		{
			uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
		}
		
		// Replaces any label set in the inspector with the first UILabel found on this object or
		// its children.
		hoverLabel = GetComponentInChildren(typeof(UILabel)) as UILabel;
		
		if (hoverLabel == null)
		{
			Debug.LogError("UILabel not found on the GameObject and its children: " + gameObject.name);
		}
	}
	
	public void ClearHoverLabel()
	{
	}
	
	/// <summary>
	/// The collider must have an attached rigidbody, because the text is read through it.
	/// </summary>
	public void SetHoverLabel(Collider col, Vector3 pos)
	{
		Vector2 mousePos2 = (Vector2)pos;
		
		Vector3 posWorld = uiCamera.ScreenToWorldPoint(mousePos2); //potrzebna uiCamera do konwersji
		
		Vector3 localPos = transform.worldToLocalMatrix.MultiplyPoint3x4(posWorld);
		
		LabelActive = true;
		
		hoverLabel.text = col.attachedRigidbody.gameObject.name;
		
		// offset is added in local units: with local x 120 and offset 15 the label lands at x 135.
		Vector3 pos2 = new Vector3(localPos.x + offset, localPos.y, localPos.z);
		
		hoverLabel.transform.localPosition = pos2;
	}
	
	public void SetHoverLabel(string labelText, Vector3 pos)
	{
		Vector2 mousePos2 = (Vector2)pos;
		
		Vector3 posWorld = uiCamera.ScreenToWorldPoint(mousePos2); //potrzebna uiCamera do konwersji
		
		Vector3 localPos = transform.worldToLocalMatrix.MultiplyPoint3x4(posWorld);
		
		LabelActive = true;
		
		hoverLabel.text = labelText;
		
		Vector3 pos2 = new Vector3(localPos.x + offset, localPos.y, localPos.z);
		
		hoverLabel.transform.localPosition = pos2;
	}
	
	public void DisableHoverLabel()
	{
		LabelActive = false;
		// Only the text is emptied; the label keeps its last position.
		hoverLabel.text = string.Empty;
	}

	private void Update()
	{
        
	}
}

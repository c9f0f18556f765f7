using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base class for overlays that follow the mouse. Subclasses fill widgets, and all of them share
/// one position.
/// </summary>
public abstract class HoverGUI : MonoBehaviour
{
	public Camera uiCamera;

	private bool _active;
	public bool Active
	{
		get {return _active;}
		set
		{
			// Only stores the value. Subclasses read the old value to show the panel once.
			if (_active != value)
			{
				_active = value;
			}
		}
	}
	
	public Vector2 offset;

	protected List<UIWidget> widgets = new List<UIWidget>();

	public virtual void Start()
	{
        if (uiCamera == null)
        {
            	// Falls back to the camera that renders this object's layer.
            	uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
        }
	}

	public abstract void Clear();

	public abstract void Set(Collider col, Vector3 pos);

	protected virtual void SetWidgetPosition(Vector3 pos)
	{
		//pos pozycja Input.mousePosition

		Vector2 mousePos2 = (Vector2)pos; //Vector3 > Vector2

		//uiCamera potrzebna do konwersji
		//Przeliczenie wejściowych współrzednych z koordynantów ekranu na koordynanty świata
		Vector3 posWorld = uiCamera.ScreenToWorldPoint(mousePos2);

		//Przeliczenie wejsciowych wsporzęddnych świata na koordynaty lokalne
		Vector3 position = transform.worldToLocalMatrix.MultiplyPoint3x4(posWorld);

		// The offset is added in local units, after conversion.
		Vector3 converted = new Vector3(position.x + offset.x, position.y + offset.y, position.z);

		if (widgets.Count > 0)
		{
			foreach (UIWidget widget in widgets)
			{
				widget.transform.localPosition = converted;
			}
		}
	}
}

/*
 * Keeps one static equipment selection shared by all instances. TouchProcessor taps resolve
 * through the collider's attached rigidbody to an EquipmentComponent, and the setter fires
 * OnChange only when the value changes.
 */
using UnityEngine;

public class SelectionControl : MonoBehaviour 
{
	public static System.Action<EquipmentComponent> OnChange;

	private static EquipmentComponent currentSelection;
	public static EquipmentComponent CurrentSelection
	{
		get
		{
			return currentSelection;
		}
		set
		{
			if (currentSelection != value)
			{
				currentSelection = value;
				if (OnChange != null)
				{
					OnChange(currentSelection);
				}
			}
		}
	}

	void OnEnable()
	{
		TouchProcessor.ObjectTap += OnObjectTap;
	}

	void OnDisable()
	{
		TouchProcessor.ObjectTap -= OnObjectTap;
	}

	void Start () 
	{
	
	}

	/// <summary>
	/// Taps on objects without a rigidbody or component leave the selection unchanged.
	/// </summary>
	private void OnObjectTap(Collider col)
	{
		Rigidbody rb = col.attachedRigidbody;
		if (rb != null)
		{
			EquipmentComponent equipComp = rb.GetComponent<EquipmentComponent>();
			if (equipComp != null)
			{
				CurrentSelection = equipComp;
			}
		}
	}
}

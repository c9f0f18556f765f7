/*
 * Holds the transform and rigidbody an equipment piece had cached when this object was built.
 */
using UnityEngine;

// add this to equipment component to use it.
[System.Serializable]
public class EquipmentMovementController {
	private Transform _transform;
	private Rigidbody _rigidbody;

	[SerializeField]
	protected bool _passRotationToParent = false;

	/// <summary>
	/// Build only after the piece has set both cached references, or null is stored.
	/// </summary>
	public EquipmentMovementController(EquipmentComponent equipmentComponent) {
		this._transform = equipmentComponent.cachedTransform;
		this._rigidbody = equipmentComponent.cachedRigidbody;
	}
}

/*
 * Serializable holder of three inspector-editable values that nothing here reads.
 */
using UnityEngine;

[System.Serializable]
public class EquipmentConnectController {
    
    [SerializeField]
    public bool allowTranslationWhileAttached = false;

    [SerializeField]
    protected float protectedFloat = 0.0f;

    [SerializeField]
    private float privateFloat = 0.0f;
}

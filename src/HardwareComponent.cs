/*
 * Empty EquipmentComponent subclass from which the H-prefixed parts derive.
 */
using UnityEngine;

public class HardwareComponent : EquipmentComponent
{}

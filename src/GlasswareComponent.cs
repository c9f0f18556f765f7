/*
 * Empty EquipmentComponent subclass from which the G-prefixed parts derive.
 */
using UnityEngine;

public class GlasswareComponent : EquipmentComponent 
{}

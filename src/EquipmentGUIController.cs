/*
 * Empty class with no fields or methods, so its instances carry no state.
 */
using UnityEngine;

public class EquipmentGUIController {
	
}

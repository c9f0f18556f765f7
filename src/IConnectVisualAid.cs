/*
 * Contract for showing and clearing connection guides for an equipment component, plus setting its
 * materials and markers.
 */
using UnityEngine;

internal interface IConnectVisualAid
{
	void ProvideVisualGuides(EquipmentComponent equipmentComponent);
	void CleanUpVisualGuides();
	void SetMaterials(Material allowedConnectionMat, Material notAllowedConnectionMat);
	void MarkerInit(GameObject marker, GameObject markerContainer);
}

/*
 * Contract for objects that perform a drag through one parameterless call.
 */
using UnityEngine;

internal interface IDraggable
{
	void Drag(); 
}

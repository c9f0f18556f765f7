/*
 * Camera contract exposing switches that allow dragging and rotation.
 */
using UnityEngine;

public interface ICamera
{
	bool AllowDragging { get; set; }
	bool AllowRotation { get; set; }
}

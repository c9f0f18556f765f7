/*
 * Adds no members; it exists as a separate HardwareComponent type.
 */
using UnityEngine;

public class HHoseConnectorOut : HardwareComponent
{
}

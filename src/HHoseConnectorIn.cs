/*
 * Empty HardwareComponent subclass that inherits all of its behaviour.
 */
using UnityEngine;

public class HHoseConnectorIn : HardwareComponent
{
}

/*
 * Empty subclass of HardwareComponent with no behaviour of its own.
 */
using UnityEngine;

public class HHoseOutlet : HardwareComponent
{
}

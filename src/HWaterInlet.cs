using UnityEngine;
/// <summary>
/// Water inlet piece; it uses only the inherited hardware behaviour.
/// </summary>
public class HWaterInlet : HardwareComponent {
} // end class

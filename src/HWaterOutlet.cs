using UnityEngine;
/// <summary>
/// Water outlet piece; it uses only the inherited hardware behaviour.
/// </summary>
public class HWaterOutlet : HardwareComponent {
} // end class

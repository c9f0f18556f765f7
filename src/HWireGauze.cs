using UnityEngine;

/// <summary>
/// Wire gauze piece; it uses only the inherited hardware behaviour.
/// </summary>
public class HWireGauze : HardwareComponent {
} // end class

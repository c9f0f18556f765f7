using UnityEngine;

/// <summary>
/// Support ring piece; it uses only the inherited hardware behaviour.
/// </summary>
public class HSupportRing : HardwareComponent {
}// end class

using UnityEngine;
/// <summary>
/// Wire stand piece; it has an explicit empty constructor.
/// </summary>
public class HWireStand : HardwareComponent {

	public HWireStand() {}

} // end class

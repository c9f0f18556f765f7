using UnityEngine;

/// <summary>
/// minYPos and maxYPos are inspector values; no code shown here reads them.
/// </summary>
public class HSupportStand : HardwareComponent {

	public float minYPos;
	public float maxYPos;

	// Use this for initialization
	public override void Start ()
	{
		base.Start ();
	}

}// end class

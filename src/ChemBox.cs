using UnityEngine;
/// <summary>
/// Chemical box piece; it has an explicit empty constructor.
/// </summary>
public class ChemBox : ChemwareComponent {
	
	public ChemBox() {}
} // end class

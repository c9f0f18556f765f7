using UnityEngine;

/// <summary>
/// Common base for chemware; its Start is private and empty.
/// </summary>
public class ChemwareComponent : EquipmentComponent 
{

    public ChemwareComponent() 
    {}

    // Use this for initialization
	void Start () 
	{
		
	}
}

using System;
using UnityEngine;

/// <summary>
/// POJO for connection locations off a EquipmentComponent, when in proximity, moves
/// targeted equipment component to this position, and attaches them together, should 
/// only live on the ParentComponent so they're only instantiated once.
/// </summary>
[Serializable]
public class ComponentConnection 
{
    /// <summary>
    /// When true, guide lines show this point as allowed only if the host is already attached.
    /// </summary>
    public bool AllowAttachIfConnected;

    [SerializeField]
    private bool _isOccupied;
    public Transform connectionPoint;

    [SerializeField]
    
    private EquipmentComponent[] allowedConnectionTypes;
    
    
    /// <summary>
    /// Unity serialization overwrites this with the stored _isOccupied value.
    /// </summary>
    public ComponentConnection() 
    {
        IsOccupied = false;
    }

    public bool IsOccupied 
    {
        get { return _isOccupied; }
        set { _isOccupied = value; }
    }
	
	
	/// <summary>
	/// Guide matching compares these entries with the dragged piece by name.
	/// </summary>
	public EquipmentComponent[] GetAllowedConnectionTypes()
	{
		return allowedConnectionTypes;
        
    }

    public Transform GetConnectionPoint()
    {
        return connectionPoint;
    }
    
}

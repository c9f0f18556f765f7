using UnityEngine;


/// <summary>
/// Clamp that attaches to its host at the height where the pointer hit.
/// </summary>
public class HClamp : HardwareComponent
{
    // Use this for initialization
    public override void Start ()
    {
        base.Start ();

	}

    #region INTERFACE: Attachment

    /// <summary>
    /// Takes position from the attachment point but height from hitPoint, then parents the clamp
    /// and marks the connection occupied so later guides draw it as not allowed.
    /// </summary>
    public override void Attach (EquipmentComponent parent, ComponentConnection cc, Transform parentAttachPoint, Transform attachment, Transform childAttachPoint, Vector3 hitPoint)
    {
        ParentEquipmentComponent = parent;

        attachment.GetComponent<Rigidbody>().isKinematic = true;
        attachment.transform.position = parentAttachPoint.transform.position;
        attachment.SetY(hitPoint.y);
        

        // set attachment to parentAttachPoint!
        attachment.rotation = parentAttachPoint.rotation;

        // attach attachment to parent attachment point
        attachment.parent = parentAttachPoint;
        
        // Update parent clamp component connection component
        currentConnection = cc;
        cc.IsOccupied = true;
        IsAttached = true;
    }

    #endregion


} // end class

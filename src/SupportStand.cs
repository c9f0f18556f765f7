/*
 * Equipment stand that snaps a transform onto its AttachmentPoint and parents it there; Start and
 * Drag do nothing.
 */
using UnityEngine;


public class SupportStand : Equipment, IAttachmentable, IDraggable
{
    public Transform AttachmentPoint;

    void Start()
    {

    }

    public void Drag()
    {
        
    }


    public void AttachObject(Transform attachment)
    {
        attachment.rotation = AttachmentPoint.rotation;
        // Only X and Z are copied, so the attachment keeps its own height.
        attachment.SetX(AttachmentPoint.position.x);
        attachment.SetZ(AttachmentPoint.position.z);
        attachment.parent = AttachmentPoint;
        attachment.GetComponent<Rigidbody>().isKinematic = true;
    }

    public bool IsAttached { get; set; }
}

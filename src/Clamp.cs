/*
 * Snaps a given transform onto AttachmentPoint by copying its rotation and position, then parents
 * it there and makes its Rigidbody kinematic so physics stops moving it. Drag only logs, and
 * Attach does nothing.
 */
using UnityEngine;

public class Clamp : Equipment, IAttachable, IAttachmentable, IDraggable
{
	public Transform AttachmentPoint;
	
    public void AttachObject(Transform attachment)
    {
        attachment.rotation = AttachmentPoint.rotation;
        attachment.SetX(AttachmentPoint.position.x);
        attachment.SetZ(AttachmentPoint.position.z);

        attachment.SetY(AttachmentPoint.position.y);

        // attach attachment to parent attachment point
        attachment.parent = AttachmentPoint;
        // resolves little freakout when attaching holder to stand
        attachment.GetComponent<Rigidbody>().isKinematic = true;
    }

	void Start () {
        base.Start();
	}


	public void Drag()
	{
		Debug.Log("Drag");
	}

    public bool IsAttached { get; set; }

    public void Attach()
    {
    }
}

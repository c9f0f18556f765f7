/*
 * Equipment piece whose Attach and Drag do nothing; IsAttached is plain storage.
 */
using UnityEngine;

public class SupportRing : Equipment, IAttachable, IDraggable
{
    public void Attach()
    {
    }

    public bool IsAttached { get; set; }

    public void Drag()
    {
    }
}

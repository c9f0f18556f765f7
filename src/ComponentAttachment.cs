using System;
using UnityEngine;

[Serializable]
public class ComponentAttachment
{
    public Transform attachmentPoint;

    /// <summary>
    /// Add explicitly via the inspector, this is unaware of conditional logic.
    /// </summary>
    [SerializeField]
    private  EquipmentComponent[] allowedAttachmentTypes;

    /// <summary>
    /// Returns the serialized array itself, so callers that change it change this attachment.
    /// </summary>
    public EquipmentComponent[] GetAllowedAttachmentTypes()
    {
        return allowedAttachmentTypes;

    }
    
}

/*
 * Contract for objects with an attached flag that accept a Transform to attach.
 */
using UnityEngine;

internal interface IAttachmentable
{
	bool IsAttached { get; set; }
	void AttachObject(Transform t);	
}

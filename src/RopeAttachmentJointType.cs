/*
 * How a rope attachment is jointed: Fixed or Hinge.
 */
using UnityEngine;

public enum RopeAttachmentJointType
{
	Fixed,
	Hinge,
}

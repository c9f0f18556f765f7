/*
 * Contract for objects with an attached flag that can attach themselves.
 */
using UnityEngine;

internal interface IAttachable
{
	bool IsAttached { get; set; } 
	void Attach(); 
}

/*
 * Display modes for the PSE view; NOT_VISIBLE is value zero, the default.
 */
using UnityEngine;

public enum PSEState
{
	NOT_VISIBLE,
	DEFAULT,
	ELEMENT_STATE,
	CLASSIFICATION,
	PROPERTIES,
	MASS,
}

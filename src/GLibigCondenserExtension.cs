/*
 * Adds no members; it is a distinct GlasswareComponent type.
 */
using UnityEngine;

public class GLibigCondenserExtension : GlasswareComponent {
	
}

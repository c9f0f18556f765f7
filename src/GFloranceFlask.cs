/*
 * Adds no members; it only forms its own GlasswareComponent type.
 */
using UnityEngine;

public class GFloranceFlask : GlasswareComponent {
	
}

/*
 * Adds no members; it exists as a separate GlasswareComponent type.
 */
using UnityEngine;

public class GFloranceFlaskNeck : GlasswareComponent {
	
}

/*
 * Empty GlasswareComponent subclass that inherits all of its behaviour.
 */
using UnityEngine;

public class GFloranceFlaskCork : GlasswareComponent {
	
}

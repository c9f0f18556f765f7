/*
 * Empty subclass of GlasswareComponent with no behaviour of its own.
 */
using UnityEngine;

public class GLibigCondenser : GlasswareComponent {
	
}

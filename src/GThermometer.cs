/*
 * Adds no members; it exists only as its own GlasswareComponent type.
 */
using UnityEngine;

public class GThermometer : GlasswareComponent {

}

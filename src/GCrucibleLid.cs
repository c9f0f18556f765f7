/*
 * Adds no members; it is a separate GlasswareComponent subclass.
 */
using UnityEngine;

public class GCrucibleLid : GlasswareComponent {



}

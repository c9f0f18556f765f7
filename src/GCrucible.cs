/*
 * Behaves as GlasswareComponent; its only member is an empty constructor.
 */
using UnityEngine;
public class GCrucible : GlasswareComponent 
{
    public GCrucible() {}
}

/*
 * Adds no members; it is a distinct HardwareComponent type.
 */
using UnityEngine;

public class HClayTriangle : HardwareComponent
{
}

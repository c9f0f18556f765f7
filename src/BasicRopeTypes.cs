/*
 * Lists the rope kinds; NONE is value zero, the default.
 */
using UnityEngine;

public enum BasicRopeTypes { NONE, Line, Prefab, Mesh, Cloth }

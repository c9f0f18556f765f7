/*
 * Rope constraint choice: NONE or one of the axis pairs X_Y, Y_Z, Z_X.
 */
using UnityEngine;

public enum RopeConstraint { NONE, X_Y, Y_Z, Z_X }

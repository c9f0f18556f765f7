/*
 * Orbital letter types S, P, D and F, in that order.
 */
using UnityEngine;

public enum OrbitalType { S, P, D, F }

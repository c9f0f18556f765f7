/*
 * Declares a parameterless delegate type that returns nothing.
 */
using UnityEngine;

public delegate void VoidDelegate();

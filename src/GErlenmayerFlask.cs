/*
 * Empty subclass of GlasswareComponent, adding no behaviour of its own.
 */
using UnityEngine;
public class GErlenmayerFlask : GlasswareComponent 
{}

/*
 * Empty GlasswareComponent subclass that inherits everything from its base.
 */
using UnityEngine;

public class GNeckCork : GlasswareComponent {

}

/*
 * Easing curve kinds, from Step and Linear up to Quintic.
 */
namespace Core {
public enum EasingType{
	Step, Linear, Sine, Quadratic, Cubic, Quartic, Quintic
}
}

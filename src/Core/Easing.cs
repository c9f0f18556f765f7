using System;

namespace Core {
/// <summary>
/// Ease in and out over a linear step from 0 to 1: slow at both ends, 0.5 at the middle
/// (Robert Penner's formulas).
/// </summary>
public static class Easing {

	public static float EaseInOut(double linearStep, EasingType type)
	{
		switch (type)
		{
			case EasingType.Step:		return linearStep < 0.5 ? 0 : 1;
			case EasingType.Linear:		return (float)linearStep;
			case EasingType.Sine:		return (float)(1 - Math.Cos(linearStep * Math.PI)) / 2;
			case EasingType.Quadratic:	return PowerEaseInOut(linearStep, 2);
			case EasingType.Cubic:		return PowerEaseInOut(linearStep, 3);
			case EasingType.Quartic:	return PowerEaseInOut(linearStep, 4);
			case EasingType.Quintic:	return PowerEaseInOut(linearStep, 5);
		}
		throw new NotImplementedException();
	}

	// First half: (2s)^p / 2; second half mirrors it: 1 - (2 - 2s)^p / 2.
	static float PowerEaseInOut(double s, int power)
	{
		s *= 2;
		if (s < 1) return (float)Math.Pow(s, power) / 2;
		return (float)(1 - Math.Pow(2 - s, power) / 2);
	}
}
}

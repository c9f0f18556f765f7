/*
 * Function contract returning the first-derivative value as a double from x and y.
 */
using UnityEngine;

public interface IFirstDerivative 
{
	double GetValue(double x, double y);
}

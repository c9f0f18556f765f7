/*
 * Function contract returning a double from x, y and the first derivative dy.
 */
using UnityEngine;

internal interface ISecondDerivative 
{
	double GetValue(double x, double y, double dy);
}

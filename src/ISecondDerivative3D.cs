/*
 * Same signature as ISecondDerivative: a double from x, y and dy.
 */
using UnityEngine;

internal interface ISecondDerivative3D 
{
	double GetValue(double x, double y, double dy);
}

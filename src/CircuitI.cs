using System;

/// <summary>
/// Derivative of charge for a discharging RC circuit.
/// </summary>
public class CircuitI: IFirstDerivative
{
	private double c, r;
	
	#region Konstruktory
		public CircuitI(double c, double r)
		{
			this.c = c;
			this.r = r;
		}
	#endregion

	#region Interfejsy
		//Metoda z interfejsu IFirstDerivative
		double IFirstDerivative.GetValue(double t, double q)
		{
			// dq/dt = -q/(C·R). For example, with c=0.1, r=500 and q=25, vc=250 and i=-0.5.
			double vc = q / c, i = -vc / r;
			return i; 
		}
	#endregion
}

public class FlyingBall: ISecondDerivative, ISecondDerivative3D
{
	double dB, roB, cD, g, roA; //średnica kulki
	//dane złożone
	double mB, aB; //masa kulki
	

	public FlyingBall()
	{
		dB = 0.1; roB=600; cD=0.1; g=9.81; roA=1.29;
		double VB = Math.PI * Math.Pow(dB, 3.0) / 6.0; //objętość kulki
		mB = roB * VB; //masa kulki
		aB = Math.PI * dB * dB / 4.0; //pole przekroju kulki
	}
	
	#region Metody
		//odczytuje wartość, wywoływana w metodzie Step
	public double GetValue(double t, double y, double v)
	{
		double fa = - mB*g - Math.Sign(v) * 0.5f*cD*roA*v*v*aB;
		double a=fa/mB;
		return a;
	}
	#endregion
}

/// <summary>
/// Runge-Kutta-Nyström (4th order) for y'' = f(t, y, y'). Internal, because ISecondDerivative is.
/// </summary>
internal class IntegratorRKN
{
	private ISecondDerivative iSecondDerivative;
	private double t0, y0, v0, h;
	private double a0; //druga pochodna w t0
	
	#region Konstruktory
		public IntegratorRKN(ISecondDerivative iSecondDerivative, double t0, double y0, double v0, double h, double a0)
		{
			this.iSecondDerivative = iSecondDerivative;
			this.t0 = t0;
			this.y0 = y0;
			this.v0 = v0;
			this.h = h;
			this.a0 = a0;
		}
	#endregion
	
	#region Metody
		public int Step(out double t1, out double y1, out double v1, out double a1)
		{
			double k1, k2, k3, k4;
			// As in IntegratorRK4I, k1 reuses the stored second derivative, so the a0 passed in
			// must be the value at (t0, y0, v0).
			k1 = a0;
			k2 = iSecondDerivative.GetValue(t0 + h/2, y0 + h/2*v0 + h*h/8*k1, v0 + h/2*k1);
			k3 = iSecondDerivative.GetValue(t0 + h/2, y0 + h/2*v0 + h*h/8*k1, v0 + h/2*k2);
			k4 = iSecondDerivative.GetValue(t0 + h, y0 + h*v0 + h*h/2*k3, v0 + h*k3);
			y1 = y0 + h*v0 + h*h/6*(k1 + k2 + k3);
			v1 = v0 + h/6*(k1 + 2*k2 + 2*k3 + k4);
			t1 = t0 + h;
			a1 = iSecondDerivative.GetValue(t1, y1, v1); //druga pochodna w t1
			//zapamiętanie kroku do przyszłych obliczeń
			t0 = t1; y0 = y1; v0 = v1; a0 = a1;
			return 0;
		}
	#endregion
}

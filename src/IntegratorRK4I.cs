/// <summary>
/// Advances dy/dt = f(t, y) by one classical fourth-order Runge-Kutta step of size h per Step call,
/// using the stored derivative as k1. Step outputs the new t, y and f(t, y), keeps them as the next
/// start and returns 0; d0 must equal f(t0, y0).
/// </summary>
public class IntegratorRK4I
{
	private IFirstDerivative iFirstDerivative;
	private double t0, y0, h;
	private double d0; //pochodna w t0
	
	#region Konstruktory
		public IntegratorRK4I(IFirstDerivative iFirstDerivative, double t0, double y0, double h, double d0)
		{
			this.iFirstDerivative = iFirstDerivative;
			this.t0 = t0;
			this.y0 = y0;
			this.h = h;
			this.d0 = d0;
			
		}
	#endregion
	
	#region Metody
		public int Step(out double t1, out double y1, out double d1)
		{
			double k1, k2, k3, k4;
			k1 = d0; 
			k2 = iFirstDerivative.GetValue(t0 + h/2, y0 + h/2*k1);
			k3 = iFirstDerivative.GetValue(t0 + h/2, y0 + h/2*k2);
			k4 = iFirstDerivative.GetValue(t0 + h, y0 + h*k3);
			y1 =  y0 + h/6*(k1 + 2*k2 + 2*k3 + k4);
			t1 = t0 + h;
			d1 = iFirstDerivative.GetValue(t1, y1); //pochodna w t1
			//zapamiętanie kroku do przyszłych obliczeń
			t0 = t1; y0 = y1; d0 = d1;
			return 0;	
		}
	#endregion
}

using System;
using UnityEngine;

public class RKTest : MonoBehaviour
{
	
	private void Start()
	{
		CircuitI cI = new CircuitI(0.1, 500); //C=100mF, R=500Ω
		IFirstDerivative iFirstDerivative = cI;
			//Metody in interface IFirstDerivative are not accessible for cI.

		double t0 = 0, t9 = 900;
		double q0 = 25, h = 5;
		// d0 = -25/(0.1·500) = -0.5 A. The table prints the current negated, as 0.50.
		double d0 = iFirstDerivative.GetValue(t0, q0);
		IntegratorRK4I integratorRK4I = new IntegratorRK4I(iFirstDerivative, t0, q0, h, d0);
		
		double t, q, i; //zmienne lokalne metody, zmieniane poprzez IntegratorRK4I.Step
		Debug.Log("TEST2, interface");
		Debug.Log("t,s     Q,C     I,A");

		Debug.Log("-------------------");
		Debug.Log(String.Format("{0,3:F0}{1,8:F1}{2,8:F2}", t0, q0, -d0));
		
		do
		{
			integratorRK4I.Step(out t, out q, out i); //wartosci zmiennych t, q, i zmieniane
			Debug.Log(String.Format("{0,3:F0}{1,8:F1}{2,8:F2}", t, q, -i));
		}while (t < t9); //ostatni punkt obliczany jeśli t == t9, więc pętla kończy działanie
	
		Debug.Log (String.Empty);
	}
}

/*
 * Moves this object along a falling-ball path computed by the Runge-Kutta-Nyström integrator, one
 * step per frame, inside a coroutine run as a Job. Start runs only Integration3D, which drives one
 * integrator per axis from FlyingBall's acceleration until simulated time reaches 50 s.
 * Integration is a one-axis variant that also logs a table of t, y, v and a.
 */
using System;
using System.Collections;
using UnityEngine;

public class RKNTest : MonoBehaviour
{

	Job _job;
	
	private void Start()
	{
		// Logged before any step has run.
		Debug.Log("Integration DONE!");
		//Coroutine is running in _job
		_job = Job.Make(Integration3D(), true);
	}
	
	IEnumerator Integration3D()
	{
		FlyingBall ball = new FlyingBall();
		ISecondDerivative acceleration3D = ball;

		double t0 = 0;
		double tmax = 50.0;
		Vector3 pos0 = new Vector3(0, 0, 0);
		Vector3 vel0 = new Vector3(0, 0, 0);
		// The step is fixed from the frame time when the coroutine begins; at h = 0.02 reaching 50
		// s takes 2500 frames.
		double h = Time.deltaTime;
		
		// FlyingBall subtracts g whatever the axis, so at rest each component starts at -9.81 m/s²
		// and the ball moves along x and z as well as y.
		Vector3 acc0 = new Vector3(
			(float)acceleration3D.GetValue(t0, pos0.x, vel0.x),
			(float)acceleration3D.GetValue(t0, pos0.y, vel0.y),
			(float)acceleration3D.GetValue(t0, pos0.z, vel0.z));

		IntegratorRKN integratorRKN_X = new IntegratorRKN(acceleration3D, 
			t0, pos0.x, vel0.x, h, acc0.x);

		IntegratorRKN integratorRKN_Y = new IntegratorRKN(acceleration3D,
			t0, pos0.y, vel0.y, h, acc0.y);

		IntegratorRKN integratorRKN_Z = new IntegratorRKN(acceleration3D,
			t0, pos0.z, vel0.z, h, acc0.z);

		double t, posx, posy, posz, velx, vely, velz;
		double accx, accy, accz;

		do
		{
			// All three integrators share t0 and h, so the t from the last call is enough for the
			// loop test.
			integratorRKN_X.Step(out t, out posx, out velx, out accx);
			integratorRKN_Y.Step(out t, out posy, out vely, out accy);
			integratorRKN_Z.Step(out t, out posz, out velz, out accz);
			this.transform.position = new Vector3((float)posx, (float)posy, (float)posz);
			Debug.Log("Position: " + posx.ToString() + " " + posy.ToString() + " " + posz.ToString());
			yield return null;
		}while (t < tmax);
	}
	
	IEnumerator Integration()
	{
		FlyingBall ball = new FlyingBall();
		ISecondDerivative acceleration = ball;

		double t0 = 0; double tmax = 50.0;
		double y0 = 0.0; //pozycja
		double v0 = 50.0; //predkość
		// Two frame times per step, so simulated time runs about twice as fast as real time.
		double h = Time.deltaTime*2;
		// With v0 = 50 m/s, drag is 0.5·0.1·1.29·2500·0.00785 ≈ 1.27 N on a 0.314 kg ball, so a0 ≈
		// -9.81 - 4.03 = -13.84 m/s².
		double a0 = acceleration.GetValue(t0, y0, v0);
		IntegratorRKN integratorRKN = new IntegratorRKN(acceleration, t0, y0, v0, h, a0);
		double t, y, v, a;
		Debug.Log("TEST4, equation of motion");
		Debug.Log(" t,s     y,m   v,m/s  a,m/s2");
		Debug.Log("----------------------------");
		// Time in 4 columns with one decimal, then y, v and a in 8 columns with two decimals each.
		Debug.Log(String.Format("{0,4:F1}{1,8:F2}{2,8:F2}{3,8:F2}", t0, y0, v0, a0));
		do
		{
			//Step wywoływany w każdej klatce
			integratorRKN.Step(out t, out y, out v, out a);

			//The y component of the object's position.
			this.transform.SetY((float)y);

			Debug.Log(String.Format("{0,4:F1}{1,8:F2}{2,8:F2}{3,8:F2}", t, y, v, a));

			yield return null; //Pauzowanie funkcji 1 klatke
							   //Ogólnie coroutine pauzuje w miejscu wywołania do przodu
			
		}while(t < tmax);
	}
}

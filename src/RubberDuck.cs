/*
 * Quack logs and then raises Notify if anything has subscribed.
 */
using UnityEngine;

public class RubberDuck : INotify, IQuackable
{
	public event System.Action Quacked;
	public event System.Action Notify;
	
    public void Quack()
	{
		Debug.Log ("Rubber Duck Quack!");
		
		if(Notify != null) {
			Notify();
		}
	}
}

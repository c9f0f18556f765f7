/*
 * Named duck whose Quack logs and then raises Quacked if anything has subscribed.
 */
using UnityEngine;

public class CallDuck : Duck, IQuackable {	
	public CallDuck(string name) : base(name) {}
	
	public event System.Action Quacked;
	
	public void Quack()
	{		
		Debug.Log("Call Quack");
		if(Quacked != null)
		{
			Quacked();
		}
	}
}

/*
 * Unnamed duck whose Quack only logs.
 */
using UnityEngine;

public class RedHeadDuck : IQuackable
{
	
	public event System.Action Quacked;
	
	
    public void Quack()
	{
		Debug.Log("Quack RedHeadQuack!");
	}
}

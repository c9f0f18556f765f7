/*
 * Named duck whose Quack only logs.
 */
using System;
using UnityEngine;

public class MallardDuck : Duck, IQuackable	
{	
	
	public MallardDuck(string name) : base(name) {}
	
	public event System.Action Quacked;	
	
	
    public void Quack()
	{
		Debug.Log ("Quack");
	}
}

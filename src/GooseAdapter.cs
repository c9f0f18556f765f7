/*
 * Lets a Goose act as an IQuackable by forwarding Quack to Honk.
 */
using UnityEngine;

public class GooseAdapter : IQuackable 
{	
	Goose goose;
	
	public GooseAdapter(Goose goose) {
		this.goose = goose;
	}
	
	public event System.Action Quacked;
	
	public void Quack()
	{
		goose.Honk();	
	}
}

/*
 * Wraps a duck: Quack quacks the wrapped duck and then adds one to a count shared by every
 * instance, read through GetQuacks.
 */
using UnityEngine;

public class QuackCounter : IQuackable
{
	IQuackable duck;
	static int quackCount;
	
	public QuackCounter(IQuackable duck) {
		this.duck = duck;
	}
	
	public event System.Action Quacked;
	
    public void Quack() {
		duck.Quack();
		quackCount++;
	}
	
	public static int GetQuacks() {
		return quackCount;
	}
}

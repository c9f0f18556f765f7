/*
 * Groups quackers. Quack logs each member and calls its Quack in the order added; an empty flock
 * does nothing.
 */
using UnityEngine;
using System.Collections.Generic;

public class Flock : IQuackable {
	private List<IQuackable> quackers = new List<IQuackable>();
	
	public event System.Action Quacked;
	
	public void Add(IQuackable quacker) {
		quackers.Add(quacker);
	}
	
	public void Quack() {
		foreach(IQuackable duck in quackers) {
			Debug.Log(duck.ToString());
			duck.Quack();
		}
	}
}

/*
 * Contract with a Quack method and a parameterless Quacked event.
 */
using UnityEngine;
public interface IQuackable 
{
	event System.Action Quacked;
    void Quack();
}

/*
 * Exposes a parameterless QuackNotify event for subscribers.
 */
using UnityEngine;

public interface IQuackNotify 
{
	event System.Action QuackNotify;
}

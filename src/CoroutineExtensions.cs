/*
 * Runs a coroutine through a wrapper that passes its yields on to Unity until the first yield of
 * exact type T, which becomes the result and ends the run. An exception thrown by the inner
 * routine is kept and rethrown when Value is read.
 */
using UnityEngine;
using System.Collections;

public static class MonoBehaviourExtensions
{
	/// <summary>
	/// Yield on the returned object's coroutine field to wait for completion before reading Value.
	/// </summary>
	public static Coroutine<T> StartCoroutine<T> (this MonoBehaviour obj, IEnumerator coroutine)
	{
		Coroutine<T> coroutineObject = new Coroutine<T> ();
		coroutineObject.coroutine = obj.StartCoroutine (coroutineObject.InternalRoutine (coroutine));
		return coroutineObject;
	}
}

public class Coroutine<T>
{
	private T returnVal;
	private System.Exception e;
	public Coroutine coroutine;
	
	public T Value {
		get { 
			if (e != null) 
				throw e;
			// If the routine finished without yielding a T, this is default(T).
			return returnVal;
		}
	}
	
	public IEnumerator InternalRoutine (IEnumerator coroutine)
	{
		while (true) {
			try {
				if (!coroutine.MoveNext ()) {
					break;
				}
			} catch (System.Exception e) {
				this.e = e;
				break;
			}
			var yielded = coroutine.Current;
			// This is an exact type match, so a yielded subclass of T is passed through instead of
			// being captured.
			if (yielded != null && yielded.GetType () == typeof(T)) { // first occurrence is returnValue, yay.
				returnVal = (T)yielded;
				yield break;
			}
			yield return coroutine.Current;
		}
	}
}

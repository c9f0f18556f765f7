/*
 * Plain class whose Honk only logs; it is not an IQuackable.
 */
using UnityEngine;

public class Goose
{	
	public void Honk() {
		Debug.Log("Honk");
	}
}

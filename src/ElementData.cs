/*
 * Abstract base carrying a symbol and an atomic number, both set by its constructor.
 */
using UnityEngine;

public abstract class ElementData
{
	public ElementData (string symbol, int atomicNumber)
	{
		Symbol = symbol;
		AtomicNumber = atomicNumber;
	}

	public string Symbol {
		get;
		set;
	}

	public int AtomicNumber {
		get;
		set;
	}
}

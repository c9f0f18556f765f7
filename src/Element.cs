/*
 * Abstract base that stores a name and an index given at construction; both stay settable.
 */
using System;
using UnityEngine;

public abstract class Element
{
	public Element (string name, int index)
	{
		_name = name;
		_index = index;
	}
	
	
	private int _index;
	public int Index {
		get {return _index; }
		set { _index = value; }
	}
	
	private string _name;
	public string Name {
		get { return _name; }
		set { _name = value; }
	}
}

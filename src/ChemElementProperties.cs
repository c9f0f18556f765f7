/*
 * Stores one element's numeric and text properties. All of them come through the constructor and
 * can be set afterwards; the class adds no logic beyond ToString.
 */
using System;
using UnityEngine;

public class ChemElementProperties : Element
{
	/// <summary>
	/// The melting parameter comes before the boiling one, and the colour string before the phase,
	/// so callers must pass arguments in that order.
	/// </summary>
	public ChemElementProperties (string sym, int index, float am, float en, float ar, float mt, float bt, int y, string c, string p, string crystal, string magnetic)
		:
		base (sym, index)
	{
		Symbol = sym;
		// Index is this class's own property. The base constructor already stored the same value
		// in Element's field, so the two agree until one of them is set separately.
		Index = index;
		AMass = am;
		EN = en;
		ARadius = ar;
		BoilingT = bt;
		MeltingT = mt;
		YearOfDiscovery = y;
		Phase = p;
		ElementColor = c;
		Crystal = crystal;
		Magnetic = magnetic;
	}
	
	
	
	#region Properties
	private string _symbol;
	public string Symbol {
		get { return _symbol;}
		set { _symbol = value; }
	}
	
	private int _index;
	public int Index {
		get { return _index; }
		set { _index = value; }
	}
	
	private float _amass;
	public float AMass {
		get { return _amass; }
		set { _amass = value; }
	}

	private float _en;
	public float EN {
		get { return _en; }
		set { _en = value; }
	}
	
	private float _aradius;
	public float ARadius {
		get { return _aradius; }
		set { _aradius = value; }
	}
	
	private float _boilingT;
	public float BoilingT {
		get { return _boilingT; }
		set { _boilingT = value;}
	}
	
	private float _meltingT;
	public float MeltingT {
		get { return _meltingT; }
		set { _meltingT =value; }
	}
	
	private int _yearOfDiscovery;
	public int YearOfDiscovery {
		get{ return _yearOfDiscovery; }
		set { _yearOfDiscovery = value; }
		
	}
	
	public string Phase {
		get;
		set;
	}

	public string ElementColor {
		get;
		set;
	}
	
	public string Crystal {
		get;
		set;
	}
	
	public string Magnetic {
		get;
		set;
	}
	#endregion
	
	
	public override string ToString ()
	{
		return "N: " + Name + " I: " + Index + " G: " + _amass + " P: " + _en;
	}
	
}

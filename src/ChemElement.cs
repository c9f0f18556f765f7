/*
 * Keeps an element's name, index, period and group on top of Element. The symbol starts as the
 * name, and the constructor leaves Type unset.
 */
using UnityEngine;

public class ChemElement :  Element
{
	
	public ChemElement(string name, int index, int period, int group) : base(name, index){
		_symbol = name;
		Period = period;
		Group = group;
		
	}
	
	#region Properties 
	private string _symbol;
	public string Symbol {
		get { return _symbol; }
		set { _symbol = value; }
	}
	
	private int _group;
	public int Group {
		get { return _group; }
		set { _group = value; }
	}
	
	private int _period;
	public int Period {
		get { return _period; }
		set { _period = value; }
	}
	
	private string _type;
	public string Type {
		get { return _type; }
		set { _type = value; }
	}
	#endregion
	
	
	public override string ToString ()
	{
		// For example, name "Na", index 11, group 1 and period 3 give "N: Na I: 11 G: 1 P: 3".
		return "N: " + Name + " I: " + Index + " G: " + _group + " P: " + _period;
	}
	
}

/*
 * Collects Atom objects under a name. Atoms can only be appended through AddAtom, and neither the
 * list nor the name can be read back.
 */
using System.Collections.Generic;
using UnityEngine;

public class Molecule
{
	#region Private Members
	private string _moleculeName;
	
	private List<Atom> _atomList = new List<Atom> ();
	#endregion
	
	#region Constructors
	
	public Molecule (string name)
	{
		MoleculeName = name;
		
	}
	#endregion
	
	#region Properties
	
	private string MoleculeName {
		get;
		set;
	}
	#endregion
	
	#region Methods
	public void AddAtom (Atom atom)
	{
		_atomList.Add (atom);
	}
	#endregion
}

/*
 * Stores an atom's name, ID, position and scene object, plus a list of bonds, each holding the ID
 * of another atom and a bond type.
 */
using UnityEngine;
using System.Collections.Generic;

public class CNAtom {

	public GameObject go;
	public List<Connection> connectIDList = new List<Connection>(); 

	public class Connection {
		public int connectionID;
		public int bondType;
		
		public Connection(int cID, int bID){
			connectionID = cID;
			bondType = bID;
		}
		
		public override string ToString()
		{
			return string.Format ("[Connection: connectionID={0}, bondType={1}]", connectionID, bondType);
		}
	}

	public CNAtom () {

	}

	/// <summary>
	/// ID stays 0 with this constructor.
	/// </summary>
	public CNAtom(string name, Vector3 pos){
		Name = name;
		Pos = pos;
	}

	public CNAtom(string name, int id, Vector3 pos) {
		Name = name;
		ID = id;
		Pos = pos;
	}

	public int ID {
		get;
		set;
	}

	public string Name {
		get;
		set;
	}

	public Vector3 Pos {
		get;
		set;
	}

	//Adds the ID and the bond type to the list
	public void ConnectToID(int id, int bond){
		// Duplicates are not checked, so connecting to the same ID twice stores two entries in
		// insertion order.
		connectIDList.Add(new Connection(id, bond));
	}

	public override string ToString()
	{
		return string.Format ("[CNAtom: ID={0}, Name={1}, Pos={2}]", ID, Name, Pos);
	}
}

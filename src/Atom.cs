/*
 * Models one atom placed in a scene. Structure supplies the id and position, and this class adds
 * an element symbol, a bond count and a list of connections to other atoms. Callers build the
 * atom, call ConnectToID once per bond, and can print all of it with ToString.
 */
using UnityEngine;
using System.Collections.Generic;

public class Atom :  Structure {

    /// <summary>
    /// Pairs the id of another atom with a bond type code. Neither value is checked when it is
    /// stored.
    /// </summary>
    public class Connection
    {
        public int connectionID;
        public int bondType;
        
        public Connection(int cID, int bID)
        {
            this.connectionID = cID;
            this.bondType = bID;
        }
    }
    private System.Collections.Generic.List<Connection> connectIDList = new System.Collections.Generic.List<Connection>();
    
    public string AtomSymbol
    { get; set; }

    private string _atomSymbol;
    public int BondCount
    { get; set; }

    private int _bondCount;

    public void ConnectToID(int id, int bond)
    {
        connectIDList.Add(new Connection(id, bond));
    }

    /// <summary>
    /// With this overload BondCount keeps its default of 0.
    /// </summary>
    public Atom(string symbol, int id, Vector3 pos)
        : base(id, pos)
    {
        this.AtomSymbol = symbol;
    }
    public Atom(string symbol, int bondCount, int id, Vector3 pos)
        : base(id, pos)
    {
        this.AtomSymbol = symbol;
        this.BondCount = bondCount;
    }
    public override string ToString()
    {
        // Each coordinate is printed with four decimals, so an x of 1.23456 shows as "x : 1.2346".
        string tempX = string.Format("x : {0:0.0000}", this.Position.x);
        string tempY = string.Format("y : {0:0.0000}", this.Position.y);
        string tempZ = string.Format("z : {0:0.0000}", this.Position.z);
        string result = "Atom Symbol: " + this.AtomSymbol.ToString() + " Bond Count: " + this.BondCount.ToString() + " " + tempX + " " + tempY + " " + tempZ;
        // Starts as null. Concatenating null with a string yields that string, so an atom with no
        // connections returns result unchanged.
        string tempResult = null;
        foreach (Connection connection in connectIDList)
        {
            tempResult += " cID: " + connection.connectionID + " bID: " + connection.bondType + "\n";
        }
        return (result + tempResult);
    }
}

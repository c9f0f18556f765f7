/*
 * On Start, parses the assigned text asset as an MDL molfile atom and bond table and builds a
 * draggable group of spheres, one per atom. ReadMOL turns the text into Atom objects with
 * positions and bonds. CreateMoleculeFromFile places, scales and colours a sphere for each atom
 * under one parent. ReadPDB parses PDB ATOM records into log output only.
 */
using System;
using UnityEngine;
using System.IO;
using System.Globalization;
using System.Collections.Generic;

public class PDB : MonoBehaviour
{
	
	public TextAsset file;
	public List<string> subline = new List<string> ();
	
	public PDB ()
	{
		
	}
	
	private static PDB _i;

	/// <summary>
	/// The PDB component of the scene, found on first use.
	/// </summary>
	public static PDB I {
		// Once found, the instance is cached. If none exists, the search repeats on the next
		// access.
		get {
			if (_i == null) {
				_i = (PDB)FindObjectOfType (typeof (PDB));
			}
			return _i;
		}
	}
	
	
	// Use this for initialization
	void Start ()
	{
		
		Debug.Log ("Width: " + Screen.width + " Height: " + Screen.height);
		
		if (UnityEngine.Application.platform == RuntimePlatform.Android || UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer) {
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}
		
		CreateMoleculeFromFile (file);
		
	}
	
	
	private void ReadPDB (System.IO.TextReader sr)
	{
		string line; 
		int count = 0;
		// Reading stops at the first ENDMDL line, so only the first model of a multi-model file is
		// read.
		while ((line = sr.ReadLine ()) != null) {
			if (line.StartsWith ("ENDMDL"))
				break;
			
			if (line.Length > 4) {
				if (line.StartsWith ("ATOM")) {
					Debug.Log (line);
					float[] position = new float[3];

					// Fixed PDB columns: x, y and z are 8 characters each from offset 30, so ATOM
					// lines must be at least 54 characters long.
					string xc = line.Substring (30, 8);
					string yc = line.Substring (38, 8);
					string zc = line.Substring (46, 8);
					
					string atomName = line.Substring (12, 4).Trim ();
					string tempFC = null;

					if (line.Length >= 66) {
						tempFC = line.Substring (60, 6);
					}
					  
					int leadingDigit;
					bool startsWithDigit = int.TryParse (atomName [0].ToString (), out leadingDigit);					

					string element;

					// The element is one character: the first of the atom name, or the second when
					// the name starts with a digit. For example, "1HB" gives "H".
					if (startsWithDigit) {
						element = atomName [1].ToString ();
					} else {
						element = atomName [0].ToString ();
					}
					string resName = line.Substring (17, 3);
					// Only x is negated, so "  12.500" becomes -12.5, while y and z keep their
					// sign.
					float x = -(float.Parse (xc, CultureInfo.InvariantCulture));
					float y = float.Parse (yc, CultureInfo.InvariantCulture);
					float z = float.Parse (zc, CultureInfo.InvariantCulture);
					float tempFactor = 0.0f;
				
					if (tempFC != null) {
						tempFactor = float.Parse (tempFC, CultureInfo.InvariantCulture);
					}
					position [0] = x;
					position [1] = y;
					position [2] = z;
					Debug.Log ("Type: " + element + " x: " + x + " y: " + y + " z: " + z + " resname: " + resName);
				}
				count++;
			}
		}
		
	} //ReadPDB
	
	private List<Atom> ReadMOL (System.IO.TextReader sr)
	{
		
		Debug.Log ("In read mol");
		string line;
		// This becomes true at the counts line; header lines before it are ignored.
		bool v2000 = false;
		int numOfAtoms = 0;
		int numOfBonds = 0; 
		float xc, yc, zc;
		string atomType;
		// Starting at 1, count doubles as the next atom's ID. With 3 atoms and 2 bonds, the three
		// lines after the counts line are atoms, the next two are bonds, and later lines are
		// skipped.
		int count = 1;
		List<Atom> atomList = new List<Atom> ();
		List<Vector3> atoms = new List<Vector3> ();
		List<string> atomTypeList = new List<string> ();
	
		while ((line = sr.ReadLine ()) != null) {
			Debug.Log ("line: "+line);
			
			if (v2000) {
				if(count<=numOfAtoms){
					// The coordinate fields are the 10 characters starting at offsets 0, 10 and 20.
					string xcS = line.Substring (0, 10);
					string ycS = line.Substring (10, 10);
					string zcS = line.Substring (20, 10);
					
					xc = float.Parse (xcS, CultureInfo.InvariantCulture);
					yc = float.Parse (ycS, CultureInfo.InvariantCulture);
					zc = float.Parse (zcS, CultureInfo.InvariantCulture);
					Debug.Log ("x: "+xc + " y: "+yc + " z: "+zc);
					// The two characters at offset 31 are trimmed, so one-letter symbols such as
					// "C" come out clean.
					atomType = line.Substring (31, 2).Trim ();
					
					atomTypeList.Add (atomType);
					Atom tempAtom = new Atom (atomType, count, new Vector3 (xc, yc, zc));
					
					atomList.Add (tempAtom);
					count++;					
				}else if(count <= (numOfBonds + numOfAtoms)){
					// The three 3-character fields hold the first atom ID, the second atom ID and
					// a bond value. Only the first atom records the connection.
					int firstID = int.Parse (line.Substring (0, 3));
					int secondID = int.Parse (line.Substring(3, 3));
					int bondID = int.Parse(line.Substring(6, 3));
					for(int i=0;i<atomList.Count;i++){
						if(atomList[i].ID == firstID){
							atomList[i].ConnectToID(secondID, bondID);
						}
					}
					count++;
				}
				
			} 
			
			// This check follows the parsing block so the counts line itself is never parsed as
			// atom 1.
			if (line.Contains ("V2000") || line.Contains ("V3000")) {
				
				Debug.Log ("Contains V2000 or V3000");
				// read the number of atoms and bonds
				numOfAtoms = int.Parse (line.Substring (0, 3));
				numOfBonds = int.Parse (line.Substring (3, 3));
				v2000 = true;				
			}
			
		}
		return atomList;
	}
	
	public void CreateMoleculeFromFile (TextAsset pdbFile)
	{
		List<Atom> atomList = new List<Atom> ();
		GameObject molecule = new GameObject ("Molecule");
		atomList = ReadMOL (new System.IO.StringReader (pdbFile.text));
		foreach (Atom atom in atomList) {
			Debug.Log (atom.ToString ());
			GameObject ball = GameObject.CreatePrimitive (PrimitiveType.Sphere);
			ball.transform.position = atom.Position;
			ball.transform.parent = molecule.transform;
			float scale = 0;
			// Only C, H, Br, N and O get a scale and colour. The scale is covalent radius × 0.015
			// + 1, so a radius of 100 gives 2.5. Other symbols keep the primitive's default size
			// and colour.
			if (atom.AtomSymbol == "C") {
				scale = (float)ChemDB.GetElementPropertyValue ("C", ElementProperty.COVALENT_RADIUS) * .015f + 1;
				
				ball.transform.localScale = new Vector3 (scale, scale, scale);
				ball.renderer.material.color = Color.gray;
				ball.name = "C";
			}else if (atom.AtomSymbol == "H") {
				scale = (float)ChemDB.GetElementPropertyValue ("H", ElementProperty.COVALENT_RADIUS) * .015f + 1;
				
				ball.transform.localScale = new Vector3 (scale, scale, scale);
				ball.renderer.material.color = Color.white;
				ball.name = "H";
			} else if (atom.AtomSymbol == "Br") {
				scale = (float)ChemDB.GetElementPropertyValue ("Br", ElementProperty.COVALENT_RADIUS) * .015f + 1;
				
				ball.transform.localScale = new Vector3 (scale, scale, scale);
				ball.renderer.material.color = Color.yellow;
				ball.name = "Br";
			} else if (atom.AtomSymbol == "N") {
				scale = (float)ChemDB.GetElementPropertyValue ("N", ElementProperty.COVALENT_RADIUS) * .015f + 1;
				
				ball.transform.localScale = new Vector3 (scale, scale, scale);
				ball.renderer.material.color = Color.blue;
				ball.name = "N";
			} else if (atom.AtomSymbol == "O") {
				scale = (float)ChemDB.GetElementPropertyValue ("O", ElementProperty.COVALENT_RADIUS) * .015f + 1;
				
				ball.transform.localScale = new Vector3 (scale, scale, scale);
				ball.renderer.material.color = Color.red;
				ball.name = "O";
			}
		}
		
		// The collider, the gravity-free rigidbody and the UIDragObject all sit on the parent, so
		// the whole molecule is dragged as one.
		molecule.AddComponent<BoxCollider> ();
		molecule.AddComponent<Rigidbody> ().useGravity = false;
		molecule.AddComponent<UIDragObject> ();
		molecule.GetComponent<UIDragObject> ().target = molecule.transform;
		
		
	}
}

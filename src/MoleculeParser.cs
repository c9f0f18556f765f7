/*
 * Parses MOL text into CNAtom objects: a line containing V2000 or V3000 gives the atom and bond
 * counts, then the following lines are read first as atoms and then as bonds applied to atoms
 * already read.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Globalization;

public class MoleculeParser : Singleton<MoleculeParser> 
{
	protected MoleculeParser(){}

	public void Start()
	{
		Debug.Log ("Started");
	}
	
	public List<CNAtom> CreateMoleculeFromMOL(TextReader tr)
	{
		List<CNAtom> atoms = new List<CNAtom>();

		int numberOfAtoms = 0;
		int numberOfBonds = 0;
		string line;
		bool startedAtoms = false;
		// Counts rows after the counts line and keeps rising through the bond rows, so atoms and
		// bonds share one counter.
		int atomIndex = 1;

		while ((line = tr.ReadLine()) != null)
		{
			if (startedAtoms)
			{
				if (atomIndex <= numberOfAtoms)
				{
					atoms.Add(
						new CNAtom
						(
							line.Substring(31, 2).Trim(),
							atomIndex,
							new Vector3
							(
							float.Parse(line.Substring(0, 10), CultureInfo.InvariantCulture),
							float.Parse(line.Substring(10, 10), CultureInfo.InvariantCulture),
							float.Parse(line.Substring(20, 10), CultureInfo.InvariantCulture)
							)
						)
					);
					atomIndex++;
				}
				else if (atomIndex <= numberOfAtoms + numberOfBonds)
				{
					int id = int.Parse(line.Substring(0, 3));
					int connectedId = int.Parse(line.Substring(3, 3));
					int bondType = int.Parse(line.Substring(6, 3));

					for (int index = 0; index < atoms.Count; index++)
					{
						if (atoms[index].ID == id)
						{
							atoms[index].ConnectToID(connectedId, bondType);
						}
					}

					atomIndex ++;
				}
			}

			// Checked after the row handling, so the counts line itself is never read as an atom.
			if (line.Contains("V2000") || line.Contains("V3000"))
			{
				numberOfAtoms = int.Parse(line.Substring(0, 3));
				numberOfBonds = int.Parse(line.Substring(3, 3));
				startedAtoms = true;
			}
		}

		foreach (CNAtom atom in atoms)
		{
			Debug.Log(atom.ToString());
		}

		return atoms;
	}

	void CreateMoleculeFromPDB(string data)
	{

	}
}

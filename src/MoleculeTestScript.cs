/*
 * On click, parses the MOL text asset into atoms and builds one sphere per atom. Each sphere is
 * named by ID, placed at the atom's position, tinted from a CPK table and scaled from the van der
 * Waals radius.
 */
using UnityEngine;
using System.IO;
using System.Globalization;
using System.Collections.Generic;

public class MoleculeTestScript : MonoBehaviour 
{
	public float radiusFactor;

	public Color HydrogenCPKColor;

	Dictionary<string, Color> lookupCPKColor = new Dictionary<string, Color>
	{
		{"H", Color.white},
		{"O", Color.red},
		{"N", Color.blue},
		{"C", Color.gray},
		{"S", Color.black}
	};

	Dictionary<int, GameObject> connectionIds = new Dictionary<int, GameObject>();

	public TextAsset molFile;
	public Material lineMat;

	void Start () 
	{
	
	}

	public void BuildMolecule(List<CNAtom> atoms)
	{
		// Dictionary.Add throws on a repeated key, so clearing first lets a rebuild reuse the same
		// IDs.
		connectionIds.Clear();
		foreach (CNAtom atom in atoms)
		{
			GameObject go = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			go.renderer.material = new Material(lineMat);
			go.name = atom.ID.ToString();
			atom.go = go;

			connectionIds.Add(atom.ID, go);

			go.transform.position = atom.Pos;

			if (lookupCPKColor.ContainsKey(atom.Name)) 
			{
				// sharedMaterial here is this sphere's own copy made above, so other spheres keep
				// their colors.
				go.renderer.sharedMaterial.color = lookupCPKColor[atom.Name];	
			}
			else
			{
				Debug.Log ("missing key: " + atom.Name);
			}

			Debug.Log ("Atomic radius: " + ChemDB.GetElementProperty(atom.Name, ElementProperty.VAN_DER_WAALS_RADIUS));
			// A property string "120" with radiusFactor 2 gives 120 × 0.01 × 2 = 2.4; invariant
			// culture keeps '.' as the decimal point.
			float radius = float.Parse(ChemDB.GetElementProperty(atom.Name, ElementProperty.VAN_DER_WAALS_RADIUS), CultureInfo.InvariantCulture) * 0.01f * radiusFactor;
			go.transform.SetScaleXY(radius, radius);
			go.transform.SetScaleZ(radius);
			
		}
	}

	void OnClick()
	{
		BuildMolecule(MoleculeParser.Instance.CreateMoleculeFromMOL(new StringReader(molFile.text)));
	}
}

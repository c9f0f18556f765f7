// Scene "atom": a helium atom model, two protons and two neutrons in a core that turns and jiggles,
// two electrons on their orbits, and a screen label following each particle. Scene "molecule": the
// element database, a PDB model built from the ethanol MOL file (src/Resources/ethanol.txt) and a
// MoleculeTestScript object that builds the same molecule again when clicked.
using UnityEngine;

public static class AtomScenes
{
	public static void BuildAtom ()
	{
		Camera cam = MainCamera ();

		GameObject atom = SceneKit.Go ("Atom");
		GameObject core = SceneKit.Go ("Core", atom);
		AtomCoreControl control = core.AddComponent<AtomCoreControl> ();
		control.atom = core.transform;
		control.rotate = true;
		control.oscillate = true;
		Particle<ProtonParticle> (core, "Proton 1", new Vector3 (0.3f, 0.3f, 0f));
		Particle<ProtonParticle> (core, "Proton 2", new Vector3 (-0.3f, -0.3f, 0f));
		Particle<NeutronParticle> (core, "Neutron 1", new Vector3 (-0.3f, 0.3f, 0f));
		Particle<NeutronParticle> (core, "Neutron 2", new Vector3 (0.3f, -0.3f, 0f));

		GameObject electrons = SceneKit.Go ("Electrons", atom);
		electrons.AddComponent<AtomElectronControl> ();
		electrons.AddComponent<Autorotate> ().rotateSpeed = 0.5f;
		Electron (electrons, "1", Vector3.up, new Vector3 (2f, 0f, 0f));
		Electron (electrons, "2", Vector3.right, new Vector3 (0f, 0f, -2f));

		GameObject labels = SceneKit.UIRoot ("UI Root (2D)").transform.Find ("Anchor").gameObject;
		foreach (AtomCoreParticle p in core.GetComponentsInChildren<AtomCoreParticle> (true))
			Follow (labels, p.transform, cam, p is ProtonParticle ? "p+" : "n");
		foreach (ElectronParticle e in electrons.GetComponentsInChildren<ElectronParticle> (true))
			Follow (labels, e.transform.GetChild (0), cam, "e-");
	}

	static Camera MainCamera ()
	{
		GameObject go = SceneKit.Go ("Main Camera");
		go.tag = "MainCamera";
		go.transform.position = new Vector3 (0f, 0f, -10f);
		return go.AddComponent<Camera> ();
	}

	static GameObject Sphere (GameObject parent, string name, Vector3 position, float size)
	{
		GameObject go = GameObject.CreatePrimitive (PrimitiveType.Sphere);
		go.name = name;
		go.transform.SetParent (parent.transform, false);
		go.transform.localPosition = position;
		go.transform.localScale = Vector3.one * size;
		return go;
	}

	static void Particle<T> (GameObject core, string name, Vector3 position) where T : AtomCoreParticle
	{
		Sphere (core, name, position, 0.5f).AddComponent<T> ().oscillate = true;
	}

	/// <summary>The electron's orbit turns about its axis and carries the electron round.</summary>
	static void Electron (GameObject electrons, string number, Vector3 axis, Vector3 position)
	{
		GameObject orbit = SceneKit.Go ("Orbit " + number, electrons);
		ElectronParticle particle = orbit.AddComponent<ElectronParticle> ();
		particle.rotAxis = axis;
		particle.orbit = true;
		Sphere (orbit, "Electron " + number, position, 0.2f);
	}

	static void Follow (GameObject labels, Transform t, Camera cam, string text)
	{
		UILabel label = SceneKit.Label (labels, t.name + " Label", text);
		AtomLabelsControl follow = label.gameObject.AddComponent<AtomLabelsControl> ();
		follow.cam = cam;
		follow.t = t;
		follow.l = label;
	}

	public static void BuildMolecule ()
	{
		MainCamera ();
		SceneKit.Databases ();
		TextAsset file = Resources.Load<TextAsset> ("ethanol");
		SceneKit.Go ("PDB").AddComponent<PDB> ().file = file;
		MoleculeTestScript test = SceneKit.Button (null, "MoleculeTest", "Build ethanol").AddComponent<MoleculeTestScript> ();
		test.molFile = file;
		test.lineMat = new Material (Shader.Find ("Diffuse")) { name = "LineMat" };
		test.radiusFactor = 1f;
	}
}

/// <summary>
/// Electron configuration control. 
/// The Electron configuration control is the main part of the Electron Configuration tab.
/// </summary>
/// 2013.4.5.


#define DEBUG_ELEMENT_PANEL

using UnityEngine;
using System;
using System.Collections.Generic;
using System.Diagnostics;

/// <summary>
/// Electron shell control.
/// </summary>
public class ElectronConfigurationControl : MonoBehaviour
{
	/// <summary>
	/// Gets the populating sequence from OrbitalContainer.
	/// </summary>
	[SerializeField]
	public OrbitalContainer orbitalContainer;

	/// <summary>
	/// The List of orbital, should be always a subset of orbitalControl.content
	/// </summary>
	[SerializeField]
	public List<Orbital> orbitals = new List<Orbital>();

	/// <summary>
	/// Energy levels electrons. Binding settings should be inserted manually in Inspector
	/// </summary>
	public UILabel element;
	public UILabel electronConfiguration;


	public float defaultRadius;
	public float energyLevelDeltaRadius;
	public GameObject energyLevel1;
	public GameObject energyLevel2;
	public GameObject energyLevel3;
	public GameObject energyLevel4;
	public GameObject energyLevel5;
	public GameObject energyLevel6;
	public GameObject energyLevel7;

	/// <summary>
	/// The section of the Dictionary acts as Cache<Energy level, Electrons>
	/// </summary>
	private Dictionary<int, Electron[]> energyLevelElectrons = new Dictionary<int, Electron[]>();

	/// <summary>
	/// Holder of electron cloud in the element panel.
	/// </summary>
	private Dictionary<int, int> electronCloud = new Dictionary<int, int>();

	/// <summary>
	/// Finish.
	/// </summary>
	private bool finish = false;

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake()
	{
		// Each level's Electron sprites are cached once, and that array caps how many electrons
		// the level can draw.
		this.energyLevelElectrons.Add (1, this.energyLevel1.GetComponentsInChildren<Electron>());
		this.energyLevelElectrons.Add (2, this.energyLevel2.GetComponentsInChildren<Electron>());
		this.energyLevelElectrons.Add (3, this.energyLevel3.GetComponentsInChildren<Electron>());
		this.energyLevelElectrons.Add (4, this.energyLevel4.GetComponentsInChildren<Electron>());
		this.energyLevelElectrons.Add (5, this.energyLevel5.GetComponentsInChildren<Electron>());
		this.energyLevelElectrons.Add (6, this.energyLevel6.GetComponentsInChildren<Electron>());
		this.energyLevelElectrons.Add (7, this.energyLevel7.GetComponentsInChildren<Electron>());
	}

	/// <summary>
	/// Raises the element selection change event.
	/// </summary>
	public void OnElementSelectionChange(string symbol)
	{
		// Simple UI stuff
		this.element.text = symbol;
		this.electronConfiguration.text = ChemDB.GetElementPropertyRaw (symbol, ElementProperty.ELECTRON_CONFIGURATION);

		// Calculate electron cloud
		this.DebugReportLogElementPanel("Element["+symbol+"] atom count: " + ChemDB.GetElementIndex(symbol));
		this.DebugReportLogElementPanel("Electron config: " + ChemDB.GetElementPropertyRaw(symbol, ElementProperty.ELECTRON_CONFIGURATION));
		this.finish = false;
		// The atomic number is used as the electron count of the neutral atom.
		int eCount = ChemDB.GetElementIndex(symbol);
		this.electronCloud.Clear ();

		// The orbitals are filled in list order, so the order of the list in the Inspector sets
		// the filling sequence; each orbital takes up to electronCapacity electrons, and any left
		// over once the list ends are never drawn.
		foreach(var o in this.orbitals)
		{
			if (eCount > 0)
			{
				for(int i = 0; i < o.electronCapacity; i++)
				{
					if (eCount == 0)
					{
						break;
					}
					else
					{
						if (this.electronCloud.ContainsKey(o.energyLevel))
						{
							electronCloud[o.energyLevel]++;
						}
						else
						{
							// A level gets a key only once it receives an electron, so empty
							// levels are never populated.
							this.electronCloud.Add (o.energyLevel, 1);
						}
						eCount--;
					}
				}
			}
		}

		// Every sprite is hidden first, so no electrons from the previous element remain visible.
		this.CleanUpCloud ();

		foreach(var shell in electronCloud)
		{
			this.PopulateElectronCloud (shell.Key, shell.Value);
		}
	}

	/// <summary>
	/// Cleans up cloud.
	/// </summary>
	private void CleanUpCloud()
	{
		foreach (var level in this.energyLevelElectrons)
		{
			foreach (var electron in level.Value)
			{
				electron.SetVisibility (false);
			}
		}
	}

	/// <summary>
	/// Populates the electron cloud.
	/// </summary>
	/// <param name='level'>
	/// Level.
	/// </param>
	/// <param name='electrons'>
	/// Electrons.
	/// </param>
	private void PopulateElectronCloud(int level, int electrons)
	{
		// Radius grows linearly with the level, e.g. level 3 has a radius of defaultRadius + 2 *
		// energyLevelDeltaRadius.
		float radius = this.defaultRadius + this.energyLevelDeltaRadius * (level-1);
		Electron[] el = this.energyLevelElectrons [level];

		// Electrons beyond the number of cached sprites for the level are not drawn.
		for (int i = 0; i < el.Length && i < electrons; i++) 
		{
			// Electrons are spaced evenly by angle, e.g. 4 electrons sit at 0, 90, 180 and 270
			// degrees.
			float angle = Mathf.PI * 2 * i / electrons;
			el [i].SetPosition(new Vector3( Mathf.Cos (angle) * radius, Mathf.Sin (angle) * radius, 0));
			el[i].SetVisibility(true);
			el[i].SetColor(Color.yellow);
		}
	}


	/// <summary>
	/// Calls to this method are left out of the build unless DEBUG_ELEMENT_PANEL is defined, and
	/// the argument strings are then never built either.
	/// </summary>
	[Conditional("DEBUG_ELEMENT_PANEL")]
	private void DebugReportLogElementPanel(string report)
	{
		UnityEngine.Debug.Log (report);
	}


}


/// <summary>
/// An object for to store information of an orbital.
/// </summary>
[Serializable]
public class Orbital
{
	/// <summary>
	/// The type of the orbital.
	/// </summary>
	[SerializeField]
	public OrbitalType orbitalType;

	/// <summary>
	/// The energy level.
	/// </summary>
	[SerializeField]
	public int energyLevel;

	/// <summary>
	/// The electron capacity.
	/// </summary>
	[SerializeField]
	public int electronCapacity;

	/// <summary>
	/// The current electron count. Reseted after udpdates of Electron Config Tab. For debugging purpose.
	/// </summary>
	public int eCount;
}

/// <summary>
/// A container to hold orbitals settings data, serializable, thus can be exposed to Unity Inspector.
/// </summary>
[Serializable]
public class OrbitalContainer : ScriptableObject
{
	/// <summary>
	/// Gets or sets the orbitals.
	/// </summary>
	public List<Orbital> content;

	/// <summary>
	/// Initializes a new instance of the <see cref="OrbitalContainer"/> class.
	/// </summary>
	/// <param name='content'>
	/// Content.
	/// </param>
	public OrbitalContainer(List<Orbital> content)
	{
		this.content = content;
	}

	/// <summary>
	/// Raises the enable event.
	/// </summary>
	void OnEnable()
	{
	}
}

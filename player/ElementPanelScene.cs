// The element panel of the "pse" scene, on its "UI Root (2D)": "ElementPanel" with ElementPanelControl;
// under it "ElementPanelUI" (hidden, opened by its scale tween) with the close button, the header
// (BasicElementDataControl: symbol, name, type and colour, mass, configuration, isotopes, oxidation states,
// previous/next), the tab bar "n$<Tab>" and the six tab panels "Summary", "Properties", "Description",
// "Compare", "Isotopes", "Electrons", each with its data control, a draggable panel and its table. The rows
// are made from two prefabs: "Row" (ElementPanelPrefabControl) and "CompareRow" (ElementPanelComparePrefabControl).
using System.Collections.Generic;
using UnityEngine;

public static class ElementPanelScene
{
	static readonly string[] Tabs = { "Summary", "Properties", "Description", "Compare", "Isotopes", "Electrons" };

	public static void Add (GameObject uiRoot2D)
	{
		GameObject anchor = uiRoot2D.transform.Find ("Anchor").gameObject;
		GameObject go = SceneKit.Go ("ElementPanel", anchor);
		ElementPanelControl control = go.AddComponent<ElementPanelControl> ();
		GameObject ui = SceneKit.Go ("ElementPanelUI", go, false);
		control.ElementPanelUI = ui;
		control.ts = SceneKit.Scale (ui, go);
		control.CloseButton = SceneKit.Button (ui, "CloseButton", "Close");
		control.basicElementDataControl = Header (ui);

		control.TabBar = SceneKit.Go ("TabBar", ui);
		var buttons = new List<GameObject> ();
		for (int i = 0; i < Tabs.Length; i++) buttons.Add (TabButton (control.TabBar, i + "$" + Tabs [i], Tabs [i]));
		control.panelButtons = buttons.ToArray ();

		GameObject row = Row ();
		GameObject panels = SceneKit.Go ("TabPanels", ui);
		GameObject summary = Summary (panels, row), properties = Properties (panels, row);
		GameObject description = SceneKit.Go ("Description", panels);
		description.AddComponent<DescriptionDataControl> ().mainDescription = Text (description);
		GameObject compare = Compare (panels);
		GameObject isotopes = SceneKit.Go ("Isotopes", panels);
		isotopes.AddComponent<IsotopesDataControl> ().mainDescription = Text (isotopes);
		GameObject electrons = SceneKit.Go ("Electrons", panels);
		electrons.AddComponent<ElectronConfigDataControl> ().mainDescription = Text (electrons);
		control.panelTabs = new [] { summary, properties, description, compare, isotopes, electrons };
	}

	/// <summary>The header: the element's labels, its type colour and the previous/next buttons around the
	/// current symbol.</summary>
	static BasicElementDataControl Header (GameObject parent)
	{
		GameObject go = SceneKit.Go ("BasicElementData", parent);
		BasicElementDataControl header = go.AddComponent<BasicElementDataControl> ();
		header.Symbol = SceneKit.Label (go, "Symbol", "");
		header.Name = SceneKit.Label (go, "Name", "");
		header.Type = SceneKit.Label (go, "Type", "");
		header.TypeColor = SceneKit.Add<UISprite> (go, "TypeColor");
		header.AtomicMass = SceneKit.Label (go, "AtomicMass", "");
		header.ElectronConfiguration = SceneKit.Label (go, "ElectronConfiguration", "");
		header.StableIsotopes = SceneKit.Label (go, "StableIsotopes", "");
		header.OxidationStates = SceneKit.Label (go, "OxidationStates", "");
		header.NavPrevious = SceneKit.Button (go, "NavPrevious", "<");
		header.NavCurrentElement = SceneKit.Label (go, "NavCurrentElement", "");
		header.NavNext = SceneKit.Button (go, "NavNext", ">");
		return header;
	}

	/// <summary>A tab's button: ElementPanelButtonControl over its background sprite and label.</summary>
	public static GameObject TabButton (GameObject parent, string name, string text)
	{
		GameObject go = SceneKit.Button (parent, name, text);
		ElementPanelButtonControl button = go.AddComponent<ElementPanelButtonControl> ();
		button.background = SceneKit.Add<UISprite> (go, "Background");
		button.background.color = Color.gray;
		button.label = go.transform.Find ("Label").GetComponent<UILabel> ();
		button.label.color = Color.black;
		return go;
	}

	/// <summary>A tab panel and, under it, its draggable panel holding the table; returns the table.</summary>
	static GameObject Table (GameObject tab)
	{
		GameObject scroll = SceneKit.Go ("Scroll", tab);
		scroll.AddComponent<UIPanel> ();
		scroll.AddComponent<UIDraggablePanel> ();
		GameObject table = SceneKit.Go ("Table", scroll);
		table.AddComponent<UITable> ().columns = 1;
		return table;
	}

	/// <summary>The property row prefab: name and value labels over a background; a click shows the brief
	/// explanation.</summary>
	static GameObject Row ()
	{
		GameObject go = SceneKit.Go ("Row");
		go.AddComponent<BoxCollider> ();
		ElementPanelPrefabControl row = go.AddComponent<ElementPanelPrefabControl> ();
		row.background = SceneKit.Add<UISprite> (go, "Background");
		row.itemName = SceneKit.Label (go, "Name", "");
		row.itemValue = SceneKit.Label (go, "Value", "");
		return Engine.MakeAsset (go);
	}

	/// <summary>Summary: the brief text and property rows in its table, and the electron shells beside it.</summary>
	static GameObject Summary (GameObject parent, GameObject row)
	{
		GameObject go = SceneKit.Go ("Summary", parent);
		SummaryTabDataControl summary = go.AddComponent<SummaryTabDataControl> ();
		GameObject table = Table (go);
		summary.draggablePanelTable = table.GetComponent<UITable> ();
		summary.briefDescription = SceneKit.Label (table, "BriefDescription", "");
		summary.tablePropertyItem = row;
		summary.elements = new [] { SummaryTabDataControl.SummaryElements.BRIEF_DESCRIPTION, SummaryTabDataControl.SummaryElements.PROPERTIES };
		summary.properties = new [] {
			ElementProperty.ATOMIC_NUMBER, ElementProperty.ATOMIC_WEIGHT, ElementProperty.PHASE, ElementProperty.MELTING_POINT,
			ElementProperty.BOILING_POINT, ElementProperty.DENSITY, ElementProperty.ELECTRONEGATIVITY, ElementProperty.ELECTRON_CONFIGURATION,
		};
		summary.electronConfigurationControl = Shells (go);
		return go;
	}

	/// <summary>The electron shells: seven levels with as many Electron sprites as the orbitals below can
	/// put in each, and the orbitals in their filling order.</summary>
	static ElectronConfigurationControl Shells (GameObject parent)
	{
		GameObject go = SceneKit.Go ("ElectronConfiguration", parent);
		ElectronConfigurationControl shells = go.AddComponent<ElectronConfigurationControl> ();
		shells.element = SceneKit.Label (go, "Element", "");
		shells.electronConfiguration = SceneKit.Label (go, "Configuration", "");
		shells.defaultRadius = 20f;
		shells.energyLevelDeltaRadius = 12f;
		string[] filling = { "1s", "2s", "2p", "3s", "3p", "4s", "3d", "4p", "5s", "4d", "5p", "6s", "4f", "5d", "6p", "7s", "5f", "6d", "7p" };
		var capacity = new Dictionary<int, int> ();
		foreach (string o in filling) {
			var orbital = new Orbital ();
			orbital.energyLevel = o [0] - '0';
			orbital.orbitalType = (OrbitalType)"spdf".IndexOf (o [1]);
			orbital.electronCapacity = 2 + 4 * (int)orbital.orbitalType;
			shells.orbitals.Add (orbital);
			capacity [orbital.energyLevel] = (capacity.ContainsKey (orbital.energyLevel) ? capacity [orbital.energyLevel] : 0) + orbital.electronCapacity;
		}
		var levels = new GameObject[8];
		for (int level = 1; level <= 7; level++) {
			levels [level] = SceneKit.Go ("Shell" + level, go);
			for (int i = 1; i <= capacity [level]; i++) {
				GameObject electron = SceneKit.Go ("Electron" + i, levels [level]);
				electron.AddComponent<UISprite> ().alpha = 0;
				electron.AddComponent<Electron> ();
			}
		}
		shells.energyLevel1 = levels [1];
		shells.energyLevel2 = levels [2];
		shells.energyLevel3 = levels [3];
		shells.energyLevel4 = levels [4];
		shells.energyLevel5 = levels [5];
		shells.energyLevel6 = levels [6];
		shells.energyLevel7 = levels [7];
		return shells;
	}

	/// <summary>Properties: the four sections, each a header row and its property rows.</summary>
	static GameObject Properties (GameObject parent, GameObject row)
	{
		GameObject go = SceneKit.Go ("Properties", parent);
		PropertiesTabDataControl properties = go.AddComponent<PropertiesTabDataControl> ();
		properties.draggablePanelTable = Table (go).GetComponent<UITable> ();
		properties.tablePropertyItem = row;
		properties.propertySections = new [] {
			PropertiesTabDataControl.PropertySection.GENERAL_PROPERTIES, PropertiesTabDataControl.PropertySection.PHYSICAL_PROPERTIES,
			PropertiesTabDataControl.PropertySection.ATOMIC_PROPERTIES, PropertiesTabDataControl.PropertySection.MISC_PROPERTIES,
		};
		properties.generalProperties = new [] {
			ElementProperty.ENGLISH_NAME, ElementProperty.LATIN_NAME, ElementProperty.SYMBOL, ElementProperty.ATOMIC_NUMBER,
			ElementProperty.ATOMIC_WEIGHT, ElementProperty.GROUP, ElementProperty.PERIOD, ElementProperty.BLOCK, ElementProperty.DISCOVERY,
		};
		properties.physicalProperties = new [] {
			ElementProperty.PHASE, ElementProperty.MELTING_POINT, ElementProperty.BOILING_POINT, ElementProperty.DENSITY,
			ElementProperty.HEAT_OF_FUSION, ElementProperty.HEAT_OF_VAPORIZATION, ElementProperty.SPECIFIC_HEAT, ElementProperty.THERMAL_CONDUCTIVITY,
		};
		properties.atomicProperties = new [] {
			ElementProperty.VALENCE, ElementProperty.ELECTRONEGATIVITY, ElementProperty.ELECTRON_AFFINITY, ElementProperty.OXIDATION_STATES,
			ElementProperty.ELECTRON_CONFIGURATION, ElementProperty.ATOMIC_RADIUS, ElementProperty.COVALENT_RADIUS, ElementProperty.VAN_DER_WAALS_RADIUS,
		};
		properties.miscProperties = new [] {
			ElementProperty.CRYSTAL_STRUCTURE, ElementProperty.ELECTRICAL_TYPE, ElementProperty.ELECTRICAL_CONDUCTIVITY, ElementProperty.MAGNETIC_TYPE,
			ElementProperty.PERCENTAGE_IN_EARTHS_CRUST, ElementProperty.HALF_LIFE,
		};
		return go;
	}

	/// <summary>The one label ("Text") in the table of a tab that shows a text.</summary>
	static UILabel Text (GameObject tab)
	{
		return SceneKit.Label (Table (tab), "Text", "");
	}

	/// <summary>Compare: the property and order popups (sending OnPropertySelectionChange and
	/// OnOrderSelectionChange to the tab) and the table the 118 rows go in.</summary>
	static GameObject Compare (GameObject parent)
	{
		GameObject go = SceneKit.Go ("Compare", parent);
		CompareTabDataControl compare = go.AddComponent<CompareTabDataControl> ();
		SceneKit.Popup (go, "ComparePropertyPopup", go, "OnPropertySelectionChange", "Electronegativity", "Electron Affinity", "Atomic Radius",
			"Atomic Weight", "Valence", "Melting Point", "Boiling Point", "Covalent Radius", "Van der Waals", "Conductivity",
			"Resistivity", "Critical Pressure");
		SceneKit.Popup (go, "CompareOrderPopup", go, "OnOrderSelectionChange", "Index", "High", "Low");
		compare.draggablePanelTable = Table (go).GetComponent<UITable> ();

		GameObject row = SceneKit.Go ("CompareRow");
		row.AddComponent<BoxCollider> ();
		ElementPanelComparePrefabControl item = row.AddComponent<ElementPanelComparePrefabControl> ();
		item.background = SceneKit.Add<UISprite> (row, "Background");
		item.background.color = Color.gray;
		item.itemIndex = SceneKit.Label (row, "Index", "");
		item.itemSymbol = SceneKit.Label (row, "Symbol", "");
		item.itemName = SceneKit.Label (row, "Name", "");
		item.itemValue = SceneKit.Label (row, "Value", "");
		item.itemValue.color = Color.yellow;
		compare.tableCompareTableItem = Engine.MakeAsset (row);
		return go;
	}

}

// Scene "convertor": the unit convertor. The "Convertor" object (ConvertorControl with the 18 unit
// family tables, UnitDB with the unit descriptions) holds the family button, the display panel
// (DisplayControl with the from/to values and units, the unit triggers, swap, the unit pop-up and the
// keypad; PanelControl with a row per unit; the scroll buttons) and the family selection panel.
// DisplayControl sits on the display panel itself, so it is enabled, and hears a family change,
// before PanelControl below it.
using UnityEngine;

public static class ConvertorScene
{
	public static readonly string[] Families = {
		"Length", "Mass", "Area", "Angle", "Energy", "Power", "Density", "Pressure", "Velocity", "Sound",
		"Time", "Volume", "Metric Prefixes", "Capacitance", "Conductance", "Current", "Charge", "Concentration-Molar",
	};

	public static void Build ()
	{
		GameObject controller = SceneKit.Go ("SceneController", null, false);
		controller.AddComponent<SceneControllerConvertor> ();
		SceneKit.Game (controller);

		GameObject ui = SceneKit.UIRoot ("UI Root (2D)");
		GameObject convertor = SceneKit.Go ("Convertor", ui.transform.Find ("Anchor").gameObject);
		ConvertorControl control = convertor.AddComponent<ConvertorControl> ();
		SceneKit.TextAssets (control);
		convertor.AddComponent<UnitDB> ().UnitDatabaseTextAsset = Resources.Load<TextAsset> ("UnitDatabaseTextAsset");

		control.unitSelectionButton = SceneKit.Button (convertor, "UnitSelectionButton", "Length");
		control.selectedUnitLabel = control.unitSelectionButton.GetComponentInChildren<UILabel> ();
		control.MenuButton = SceneKit.Button (convertor, "MenuButton", "Menu");

		GameObject panel = SceneKit.Go ("DisplayPanel", convertor);
		control.DisplayPanel = panel;
		DisplayControl display = panel.AddComponent<DisplayControl> ();
		display.conversionControlService = control;

		// The unit list: a scrolled panel whose table gets one row per unit.
		GameObject list = SceneKit.Go ("UnitList", panel);
		list.AddComponent<UIPanel> ();
		list.AddComponent<UIDraggablePanel> ();
		PanelControl rows = list.AddComponent<PanelControl> ();
		rows.ItemContainer = SceneKit.Go ("Table", list);
		rows.ItemContainer.AddComponent<UITable> ().columns = 1;
		rows.UnitItemPrefab = UnitRow ();
		rows.conversionControlService = control;
		rows.displayControl = display;
		SceneKit.Button (panel, "ScrollUp", "Up").AddComponent<PanelScrollControl> ().panelToScroll = list;
		PanelScrollControl down = SceneKit.Button (panel, "ScrollDown", "Down").AddComponent<PanelScrollControl> ();
		down.panelToScroll = list;
		down.direction = PanelScrollControl.Direction.DOWN;

		display.fromDisplayValueUI = SceneKit.Label (panel, "FromValue", "0");
		display.fromDigitalDisplayUnit = SceneKit.Label (panel, "FromUnit", "");
		display.toDisplayValueUI = SceneKit.Label (panel, "ToValue", "0");
		display.toDigitalDisplayUnit = SceneKit.Label (panel, "ToUnit", "");
		display.FromUnitSelectionButtonTrigger = Trigger (panel, "FromUnitSelectionButtonTrigger", "from");
		display.ToUnitSelectionButtonTrigger = Trigger (panel, "ToUnitSelectionButtonTrigger", "to");
		GameObject swap = SceneKit.Go ("Swap", panel);
		swap.AddComponent<BoxCollider> ();
		display.swapUnitButtonControl = swap.AddComponent<SwapUnitButtonControl> ();
		display.swapUnitButtonControl.FromUnitText = SceneKit.Label (swap, "FromUnitText", "");
		display.swapUnitButtonControl.ToUnitText = SceneKit.Label (swap, "ToUnitText", "");
		// Pop-up lists left from an earlier layout: Awake reads their selection, a Length unit.
		display.FromUnitPopUpList = SceneKit.Add<UIPopupList> (panel, "FromUnitPopUpList");
		display.FromUnitPopUpList.selection = "m";
		display.ToUnitPopUpList = SceneKit.Add<UIPopupList> (panel, "ToUnitPopUpList");
		display.ToUnitPopUpList.selection = "m";

		// The unit pop-up: scaled open and shut, telling DisplayControl when the scaling ends.
		GameObject popup = SceneKit.Go ("UnitSelectionPanel", panel, false);
		display.UnitSelectionPanel = popup;
		display.UnitSelectionPanelControl = popup.AddComponent<UnitSelectionPanel> ();
		display.UnitSelectionPanelControl.SelectionItemTable = SceneKit.Add<UITable> (popup, "Table");
		display.UnitSelectionPanelControl.SelectionItemTable.columns = 1;
		GameObject item = SceneKit.Button (null, "UnitSelectionItem", "");
		item.AddComponent<UnitSelectionItemControl> ().unitLabel = item.GetComponentInChildren<UILabel> ();
		display.UnitSelectionPanelControl.UnitSelectionItem = Engine.MakeAsset (item);
		display.ts = popup.AddComponent<TweenScale> ();
		display.ts.from = new Vector3 (1f, 0f, 1f);
		display.ts.duration = 0.3f;
		display.ts.eventReceiver = panel;
		display.ts.callWhenFinished = "OnScaleTweenFinished";
		display.ts.enabled = false;

		GameObject keypad = SceneKit.Go ("Keypad", panel);
		foreach (string key in new [] { "7", "8", "9", "4", "5", "6", "1", "2", "3", "0", ".", "del", "clr" })
			SceneKit.Button (keypad, key, key).AddComponent<Digit> ();

		GameObject families = SceneKit.Go ("SelectionPanel", convertor);
		control.SelectionPanel = families;
		foreach (string family in Families)
			SceneKit.Button (families, family, family).AddComponent<PanelUnitFamilyControl> ().unitFamilyName = families.transform.Find (family).GetComponentInChildren<UILabel> ();
	}

	/// <summary>A unit selection trigger: a button showing the chosen unit.</summary>
	static GameObject Trigger (GameObject parent, string name, string text)
	{
		GameObject go = SceneKit.Button (parent, name, text);
		go.AddComponent<UnitSelectionTriggerControl> ().unit = go.GetComponentInChildren<UILabel> ();
		return go;
	}

	/// <summary>The row prefab: clicked for the description, with a background and the buttons that make
	/// its unit the from or the to unit.</summary>
	static GameObject UnitRow ()
	{
		GameObject row = SceneKit.Go ("UnitItem");
		row.AddComponent<BoxCollider> ();
		PanelUnitControl unit = row.AddComponent<PanelUnitControl> ();
		unit.background = SceneKit.Add<UISprite> (row, "Background");
		unit.unitName = SceneKit.Label (row, "UnitName", "");
		unit.unitValue = SceneKit.Label (row, "UnitValue", "");
		unit.unitDescription = SceneKit.Label (row, "UnitDescription", "");
		unit.SetFromUnitButton = SceneKit.Go ("SetFromUnitButton", row);
		unit.SetFromUnitButton.AddComponent<BoxCollider> ();
		unit.SetFromUnitButton.AddComponent<UISprite> ().spriteName = "from";
		unit.SetToUnitButton = SceneKit.Go ("SetToUnitButton", row);
		unit.SetToUnitButton.AddComponent<BoxCollider> ();
		unit.SetToUnitButton.AddComponent<UISprite> ().spriteName = "to";
		unit.defaultBackgroundColor = Color.white;
		unit.defaultFromColor = Color.green;
		unit.defaultToColor = Color.yellow;
		return Engine.MakeAsset (row);
	}
}

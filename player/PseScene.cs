// Scene "pse": the periodic table. NGUIFactory on "UI Root (2D)" with the card prefab (Card with its four
// views); "PSE" with PSEControl, the panels PSEPanel and PSELAPanel, the mode popup, the temperature
// slider, PSELabels and PSETypes; "ElementInfo" with PSEElementInfoControl, its five displays and the
// mini table marker; the scene menu (PSESceneControl) and the menu dialog back to "menu";
// SceneControllerPSE, PSERequestParams, and the data panel's object that TablePseSceneState switches.
// The element panel, the data panel's tabs and the shared panels are added by their own builders.
using UnityEngine;

public static class PseScene
{
	public static void Build ()
	{
		GameObject controller = SceneKit.Go ("SceneController", null, false);
		controller.AddComponent<SceneControllerPSE> ();
		SceneKit.Game (controller);
		SceneKit.Databases ();

		GameObject ui3D = SceneKit.UIRoot ("UI Root (3D)");
		GameObject anchor3D = ui3D.transform.Find ("Anchor").gameObject;
		GameObject ui2D = SceneKit.UIRoot ("UI Root (2D)");
		GameObject anchor2D = ui2D.transform.Find ("Anchor").gameObject;
		ui2D.AddComponent<NGUIFactory> ().ElementCardPrefab = CardPrefab ();

		PSEControl pse = Table (anchor2D);
		GameObject.Find ("ChemDB").GetComponent<ChemDB> ().propertySliderControl = pse.propertySliderControl;
		ElementInfo (anchor2D, pse);
		DataUIControl dataUI = DataPanel (anchor2D);
		SceneMenu (anchor3D, pse, dataUI);
		MenuDialog (anchor2D);
		SceneKit.Go ("PSERequestParams").AddComponent<PSERequestParams> ();
		ElementPanelScene.Add (ui2D);
		DataPanelScene.Add (ui2D);
		SharedPanels.Add (ui2D);
	}

	/// <summary>The element card: size from the background's scale (70 x 100); the default view holds the
	/// "Symbol" and "Index" labels and the "Color" sprite that UICardControl fills; the other three views
	/// carry their card controls.</summary>
	static GameObject CardPrefab ()
	{
		GameObject go = SceneKit.Go ("Card");
		Card card = go.AddComponent<Card> ();
		go.AddComponent<BoxCollider> ().size = new Vector3 (70, 100, 0);
		card.uiButton = go.AddComponent<UIButton> ();
		card.background = SceneKit.Add<UISprite> (go, "Background");
		card.background.transform.localScale = new Vector3 (70, 100, 1);

		card.DefaultCard = SceneKit.Go ("DefaultCard", go);
		card.symbol = SceneKit.Label (card.DefaultCard, "Symbol", "");
		card.index = SceneKit.Label (card.DefaultCard, "Index", "");
		card.color = SceneKit.Add<UISprite> (card.DefaultCard, "Color");

		card.ElementState = SceneKit.Go ("ElementState", go);
		StateCardStateControl state = card.ElementState.AddComponent<StateCardStateControl> ();
		state.card = card;
		state.stateColor = SceneKit.Add<UISprite> (card.ElementState, "StateColor");
		state.symbol = SceneKit.Label (card.ElementState, "Symbol", "");
		state.blank = SceneKit.Label (card.ElementState, "Blank", "");

		card.ClassificationCard = SceneKit.Go ("ClassificationCard", go);
		ClassificationCardControl classification = card.ClassificationCard.AddComponent<ClassificationCardControl> ();
		classification.card = card;
		classification.background = SceneKit.Add<UISprite> (card.ClassificationCard, "Background");
		classification.color = SceneKit.Add<UISprite> (card.ClassificationCard, "Color");
		classification.symbol = SceneKit.Label (card.ClassificationCard, "Symbol", "");
		classification.index = SceneKit.Label (card.ClassificationCard, "Index", "");
		classification.blank = SceneKit.Label (card.ClassificationCard, "Blank", "");

		card.PropertiesCard = SceneKit.Go ("PropertiesCard", go);
		PropertiesCardControl properties = card.PropertiesCard.AddComponent<PropertiesCardControl> ();
		properties.card = card;
		properties.background = SceneKit.Add<UISprite> (card.PropertiesCard, "Background");
		properties.bar = SceneKit.Add<UISprite> (card.PropertiesCard, "Bar");
		properties.radius = SceneKit.Add<UISprite> (card.PropertiesCard, "Radius");
		properties.symbol = SceneKit.Label (card.PropertiesCard, "Symbol", "");
		properties.blank = SceneKit.Label (card.PropertiesCard, "Blank", "");
		return Engine.MakeAsset (go);
	}

	/// <summary>"PSE": the main panel (named "PSEPanel", as Card.Start checks), the lanthanide/actinide
	/// strip below it, the mode popup and the mode buttons (Mass, Table, Restore the previous mode), the
	/// temperature slider, and the labels and types overlays.</summary>
	static PSEControl Table (GameObject parent)
	{
		GameObject go = SceneKit.Go ("PSE", parent);
		PSEControl pse = go.AddComponent<PSEControl> ();
		pse.PSE = go;
		pse.PSEPanel = SceneKit.Go ("PSEPanel", go);
		pse.PSELAPanel = SceneKit.Go ("PSELAPanel", go);
		pse.PSELAPanel.transform.localPosition = new Vector3 (0, -104 * 8, 0);
		pse.PSELabels = SceneKit.Go ("PSELabels", go);
		SceneKit.Go ("PSETypes", go);
		SceneKit.Popup (go, "ModePopup", go, "OnSelectionChange", "Default", "State", "Classification", "Properties", "Mass");
		SceneKit.Button (go, "MassButton", "Mass").AddComponent<MainMenuButtonControl> ();
		SceneKit.Button (go, "DefaultButton", "Table").AddComponent<MainMenuButtonControl1> ();
		SceneKit.Button (go, "GameMenuButton", "Restore").AddComponent<GameMenuButton> ();

		GameObject sliderGo = SceneKit.Go ("PropertySlider", go);
		PropertySliderControl slider = sliderGo.AddComponent<PropertySliderControl> ();
		slider.SliderUI = SceneKit.Go ("SliderUI", sliderGo);
		slider.propertySlider = SceneKit.Add<UISlider> (slider.SliderUI, "Slider");
		slider.propertySlider.gameObject.AddComponent<BoxCollider> ();
		slider.thumb = SceneKit.Add<UISprite> (slider.propertySlider.gameObject, "Thumb");
		slider.CurrentValueUI = SceneKit.Go ("CurrentValue", slider.SliderUI);
		slider.current = SceneKit.Label (slider.CurrentValueUI, "Current", "");
		pse.propertySliderControl = slider;
		return pse;
	}

	/// <summary>"ElementInfo": the info card with one display per mode (only the default one is shown by
	/// its first state) and the mini table with its position marker.</summary>
	static PSEElementInfoControl ElementInfo (GameObject parent, PSEControl pse)
	{
		GameObject go = SceneKit.Go ("ElementInfo", parent);
		PSEElementInfoControl info = go.AddComponent<PSEElementInfoControl> ();
		info.pseControl = pse;
		pse.ElementInfo = go;
		pse.ElementInfoCardControl = info;

		info.DefaultDisplay = SceneKit.Go ("DefaultDisplay", go, false);
		DefaultInfoControl def = info.DefaultDisplay.AddComponent<DefaultInfoControl> ();
		def.pseControl = pse;
		def.symbol = SceneKit.Label (info.DefaultDisplay, "Symbol", "");
		def.name = SceneKit.Label (info.DefaultDisplay, "Name", "");
		def.type = SceneKit.Label (info.DefaultDisplay, "Type", "");
		def.color = SceneKit.Add<UISprite> (info.DefaultDisplay, "Color");
		def.atomicWeight = SceneKit.Label (info.DefaultDisplay, "AtomicWeight", "");
		def.location = SceneKit.Label (info.DefaultDisplay, "Location", "");
		def.electronConfiguration = SceneKit.Label (info.DefaultDisplay, "ElectronConfiguration", "");
		def.oxidationStates = SceneKit.Label (info.DefaultDisplay, "OxidationStates", "");
		def.phase = SceneKit.Label (info.DefaultDisplay, "Phase", "");
		def.group = SceneKit.Label (info.DefaultDisplay, "Group", "");
		def.atomicNumber = SceneKit.Label (info.DefaultDisplay, "AtomicNumber", "");

		info.ElementStateDisplay = SceneKit.Go ("ElementStateDisplay", go, false);
		StateInfoControl state = info.ElementStateDisplay.AddComponent<StateInfoControl> ();
		state.pseControl = pse;
		state.name = SceneKit.Label (info.ElementStateDisplay, "Name", "");
		state.meltingPoint = SceneKit.Label (info.ElementStateDisplay, "MeltingPoint", "");
		state.boilingPoint = SceneKit.Label (info.ElementStateDisplay, "BoilingPoint", "");

		info.ClassificationDisplay = SceneKit.Go ("ClassificationDisplay", go, false);
		ClassificationInfoControl2 classification = info.ClassificationDisplay.AddComponent<ClassificationInfoControl2> ();
		classification.pseControl = pse;
		classification.symbol = SceneKit.Label (info.ClassificationDisplay, "Symbol", "");
		classification.name = SceneKit.Label (info.ClassificationDisplay, "Name", "");
		classification.group = SceneKit.Label (info.ClassificationDisplay, "Group", "");
		classification.atomicNumber = SceneKit.Label (info.ClassificationDisplay, "AtomicNumber", "");
		classification.PrevButton = SceneKit.Button (info.ClassificationDisplay, "PrevClassification", "<");
		classification.NextButton = SceneKit.Button (info.ClassificationDisplay, "NextClassification", ">");
		classification.classificationPopUpList = SceneKit.Popup (info.ClassificationDisplay, "ClassificationPopup", info.ClassificationDisplay, "OnSelectionChange",
			"Alkali Metals", "Alkali Earth Metals", "Chalcogens", "Nonmetals", "Inert Gases", "Semimetalics", "Halogens", "Other Metals",
			"Transition Metals", "Artificial", "Radioactive", "Ferromagnetic", "Noble Metals", "S-Block", "P-Block", "D-Block", "F-Block",
			"Actinides", "Lanthanides");

		info.PropertiesDisplay = SceneKit.Go ("PropertiesDisplay", go, false);
		PropertiesInfoControl properties = info.PropertiesDisplay.AddComponent<PropertiesInfoControl> ();
		properties.pseControl = pse;
		properties.symbol = SceneKit.Label (info.PropertiesDisplay, "Symbol", "");
		properties.name = SceneKit.Label (info.PropertiesDisplay, "Name", "");
		properties.group = SceneKit.Label (info.PropertiesDisplay, "Group", "");
		properties.atomicNumber = SceneKit.Label (info.PropertiesDisplay, "AtomicNumber", "");
		properties.propertyValue = SceneKit.Label (info.PropertiesDisplay, "PropertyValue", "");
		properties.PrevButton = SceneKit.Button (info.PropertiesDisplay, "PrevProperty", "<");
		properties.NextButton = SceneKit.Button (info.PropertiesDisplay, "NextProperty", ">");
		properties.propertiesPopUpList = SceneKit.Popup (info.PropertiesDisplay, "PropertiesPopup", info.PropertiesDisplay, "OnSelectionChange",
			"Atomic Weight", "Electronegativity", "Electron Affinity", "Covalent Radius", "Van der Waals", "Atomic Radius",
			"Melting Point", "Boiling Point");

		info.MassDisplay = SceneKit.Go ("MassDisplay", go, false);
		MassInfoControl mass = info.MassDisplay.AddComponent<MassInfoControl> ();
		mass.symbol = SceneKit.Label (info.MassDisplay, "Symbol", "");
		mass.name = SceneKit.Label (info.MassDisplay, "Name", "");
		mass.group = SceneKit.Label (info.MassDisplay, "Group", "");
		mass.atomicNumber = SceneKit.Label (info.MassDisplay, "AtomicNumber", "");
		mass.calculatedMass = SceneKit.Label (info.MassDisplay, "CalculatedMass", "");
		mass.expressionLabel = SceneKit.Label (info.MassDisplay, "Expression", "");

		GameObject miniTable = SceneKit.Go ("MiniTable", go);
		miniTable.AddComponent<PseElementPositionControl> ().marker = SceneKit.Add<UISprite> (miniTable, "Marker");
		return info;
	}

	/// <summary>The data panel's object ("DataUIControl", as MainMenuButtonControl2 finds it) with its sliding
	/// tabs and its menu; the data panel's builder puts the tabs and menu buttons in them.</summary>
	public static DataUIControl DataPanel (GameObject parent)
	{
		GameObject go = SceneKit.Go ("DataUIControl", parent);
		DataUIControl data = go.AddComponent<DataUIControl> ();
		data.dataUITabs = SceneKit.Go ("DataUITabs", go);
		TweenPosition tp = data.dataUITabs.AddComponent<TweenPosition> ();
		tp.eventReceiver = go;
		tp.callWhenFinished = "OnTweenFinished";
		tp.enabled = false;
		data.dataUIMenu = SceneKit.Go ("DataUIMenu", go);
		return data;
	}

	/// <summary>The scene menu in the 3D root: "n$PSE" and the other items, and the menu button that
	/// returns from the table to it.</summary>
	static void SceneMenu (GameObject parent, PSEControl pse, DataUIControl dataUI)
	{
		GameObject go = SceneKit.Go ("PSEMenu", parent);
		MainMenu3DControl menu = go.AddComponent<MainMenu3DControl> ();
		GameObject wheel = SceneKit.Go ("MenuWheel", go);
		menu.MainMenu3DUI = wheel;
		menu.rot = SceneKit.Rotation (wheel, go, new Vector3 (0, 90, 0), Vector3.zero);
		menu.buttons = new GameObject[0];

		PSESceneControl scene = go.AddComponent<PSESceneControl> ();
		scene.mainMenuControl = menu;
		scene.menuButtons = new [] {
			SceneKit.Button (wheel, "0$PSE", "PSE"),
			SceneKit.Button (wheel, "1$Flash Cards", "Flash Cards"),
			SceneKit.Button (wheel, "2$Quiz", "Quiz"),
			SceneKit.Button (wheel, "3$Lessons", "Lessons"),
		};
		scene.menuButton = SceneKit.Button (go, "SceneMenuButton", "Menu");
		scene.pseControl = pse;
		scene.pseElementInfoControl = pse.ElementInfoCardControl;
		scene.dataUIControl = dataUI;
		scene.PSELabels = pse.PSELabels;
		scene.PSETypes = pse.transform.Find ("PSETypes").gameObject;
	}

	/// <summary>The menu dialog: its button shows the dialog, whose "0$Menu" goes back to the "menu" scene
	/// and "1$Cancel" closes it, each after the dialog's rotation.</summary>
	static void MenuDialog (GameObject parent)
	{
		GameObject go = SceneKit.Go ("MenuDialog", parent);
		MenuDialog dialog = go.AddComponent<MenuDialog> ();
		dialog.showMenuButton = SceneKit.Button (go, "MenuButton", "Menu");
		dialog.menuDialog = SceneKit.Go ("MenuDialogUI", go, false);
		dialog.rot = SceneKit.Rotation (dialog.menuDialog, go, new Vector3 (90, 0, 0), Vector3.zero);
		dialog.menuButtons = new [] {
			SceneKit.Button (dialog.menuDialog, "0$Menu", "Menu"),
			SceneKit.Button (dialog.menuDialog, "1$Cancel", "Cancel"),
		};
	}
}

// Scene "flash cards": the start-up window with one "n$<Set>" button per deck, the back button and the
// in-scene menu dialog; per deck the two objects SceneControllerFlashCards finds by name: "<Set>_Selector"
// (its Panel holds the selector, its Grid and Prev/Next) and "<Set>_Cards" (Navigation with the Preset
// popup that sends OnPresetChange, Background, and under Card the Front face and the named back faces).
// The amino-acid textures are blank placeholders named after each acid.
using System.Reflection;
using UnityEngine;

public static class FlashCardsScene
{
	static readonly string[] AminoAcids = {
		"Alanine", "Arginine", "Asparagine", "Aspartate/Aspartic Acid", "Cysteine", "Glutamine",
		"Glutamate/Glutamic Acid", "Glycine", "Histidine", "Isoleucine", "Leucine", "Lysine", "Methionine",
		"Phenylalanine", "Proline", "Serine", "Threonine", "Tryptophan", "Tyrosine", "Valine",
		"Asparagine/Aspartic Acid", "Glutamine/Glutamic Acid",
	};

	public static void Build ()
	{
		GameObject controllerGo = SceneKit.Go ("SceneController", null, false);
		SceneControllerFlashCards controller = controllerGo.AddComponent<SceneControllerFlashCards> ();
		SceneKit.Game (controllerGo);
		SceneKit.Databases ();

		GameObject anchor3D = SceneKit.UIRoot ("UI Root (3D)").transform.Find ("Anchor").gameObject;
		GameObject anchor2D = SceneKit.UIRoot ("UI Root (2D)").transform.Find ("Anchor").gameObject;

		GameObject window = SceneKit.Go ("SelectionDialog", anchor2D, false);
		controller.startUpWindow = window.AddComponent<UIPanel> ();
		SceneKit.Label (window, "Title", "Flash Cards");
		controller.selectionDialogButtons = new [] {
			SceneKit.Button (window, "0$Chemical Elements", "Chemical Elements"),
			SceneKit.Button (window, "1$Periodic Table", "Periodic Table"),
			SceneKit.Button (window, "2$Polyatomic Ions", "Polyatomic Ions"),
			SceneKit.Button (window, "3$Amino Acids", "Amino Acids"),
		};
		controller.BackButton = SceneKit.Button (anchor2D, "Back", "Back");
		controller.BackButton.SetActive (false);
		MenuDialog (anchor2D);

		GameObject prefab = Engine.MakeAsset (SceneKit.Button (null, "GridItem", ""));
		ChemicalElements (anchor3D, prefab);
		PeriodicTable (anchor3D, prefab);
		PolyatomicIons (anchor3D, prefab);
		AminoAcidsDeck (anchor3D, prefab);
	}

	static void MenuDialog (GameObject parent)
	{
		GameObject menu = SceneKit.Go ("MenuDialog", parent);
		FlashCardsMenuDialog3DControl dialog = menu.AddComponent<FlashCardsMenuDialog3DControl> ();
		dialog.menuButton = SceneKit.Button (menu, "Menu", "Menu");
		GameObject ui = SceneKit.Go ("MenuDialogUI", menu, false);
		dialog.MenuDialogUI = ui;
		dialog.ROT = SceneKit.Rotation (ui, menu, new Vector3 (90, 0, 0), Vector3.zero);
		dialog.cancelButton = SceneKit.Button (ui, "Cancel", "Cancel");
		dialog.goToMainMenuButton = SceneKit.Button (ui, "Main Menu", "Main Menu");
	}

	/// <summary>The selector, the card with its front and the named backs (Default first, the back
	/// shown until a preset changes it); returns the card's object.</summary>
	static GameObject Deck<TCards, TSelector, TFront> (GameObject parent, string set, GameObject prefab, params string[] backs)
		where TCards : CardsControl where TSelector : SelectorControls where TFront : FrontsideControl
	{
		GameObject cardsGo = SceneKit.Go (set + "_Cards", parent);
		TCards cards = cardsGo.AddComponent<TCards> ();

		GameObject panel = SceneKit.Go ("Panel", SceneKit.Go (set + "_Selector", parent), false);
		panel.AddComponent<UIPanel> ();
		TSelector selector = panel.AddComponent<TSelector> ();
		selector.cardsControl = cards;
		selector.Prev = SceneKit.Button (panel, "Prev", "<");
		selector.Next = SceneKit.Button (panel, "Next", ">");
		selector.gridRoot = SceneKit.Go ("Grid", panel);
		selector.gridRoot.AddComponent<UIGrid> ();
		selector.gridItemPrefab = prefab;

		GameObject navigation = SceneKit.Go ("Navigation", cardsGo, false);
		cards.Navigation = navigation.AddComponent<UIPanel> ();
		SceneKit.Popup (navigation, "Preset", cardsGo, "OnPresetChange", backs);
		cards.Background = SceneKit.Go ("Background", cardsGo, false).AddComponent<UIPanel> ();

		cards.Rotation = SceneKit.Go ("Card", cardsGo);
		GameObject front = SceneKit.Go ("Front", cards.Rotation, false);
		front.AddComponent<BoxCollider> ();
		cards.Front = front.AddComponent<UIPanel> ();
		FieldInfo frontCards = typeof (TFront).GetField ("cardsControl"), frontSymbol = typeof (TFront).GetField ("symbol");
		TFront face = front.AddComponent<TFront> ();
		frontCards.SetValue (face, cards);
		frontSymbol.SetValue (face, SceneKit.Label (front, "Symbol", ""));

		cards.backsidesRoot = SceneKit.Go ("Backs", cards.Rotation);
		foreach (string name in backs) {
			GameObject back = SceneKit.Go (name, cards.backsidesRoot, false); // inactive: CardsControl.Awake wakes them
			back.AddComponent<BoxCollider> ();
			back.AddComponent<UIPanel> ();
		}
		typeof (CardsControl).GetField ("_currentBack", BindingFlags.Instance | BindingFlags.NonPublic)
			.SetValue (cards, cards.backsidesRoot.transform.Find (backs [0]).GetComponent<UIPanel> ());
		return cardsGo;
	}

	static GameObject Back (GameObject cards, string name)
	{
		return cards.transform.Find ("Card/Backs/" + name).gameObject;
	}

	static void ChemicalElements (GameObject parent, GameObject prefab)
	{
		GameObject cards = Deck<ChemicalElementsCardsControl, ChemicalElementsSelectorControl, ChemElementsFrontsideControl> (parent,
			"Chemical Elements", prefab, "Default", "Latin Names", "English Names", "Element Type", "Oxidation States");

		GameObject back = Back (cards, "Default");
		Default_ChemElements_BackControl d = back.AddComponent<Default_ChemElements_BackControl> ();
		d.elementSymbolGroup = SceneKit.Go ("SymbolGroup", back);
		d.elementSymbol = SceneKit.Label (d.elementSymbolGroup, "Symbol", "");
		d.elementEnglishName = SceneKit.Label (back, "English Name", "");
		d.elementLatinName = SceneKit.Label (back, "Latin Name", "");
		d.elementElectronConfig = SceneKit.Label (back, "Electron Configuration", "");
		d.elementAtomicNumber = SceneKit.Label (back, "Atomic Number", "");
		d.elementType = SceneKit.Label (back, "Type", "");
		d.elementTypeColor = SceneKit.Add<UISprite> (back, "Type Colour");
		d.elementOxidationStates = SceneKit.Label (back, "Oxidation States", "");

		back = Back (cards, "Latin Names");
		LatinNames_ChemElements_BackControl l = back.AddComponent<LatinNames_ChemElements_BackControl> ();
		l.elementSymbol = SceneKit.Label (back, "Symbol", "");
		l.elementLatinName = SceneKit.Label (back, "Latin Name", "");

		back = Back (cards, "English Names");
		EnglishNames_ChemElements_BackControl e = back.AddComponent<EnglishNames_ChemElements_BackControl> ();
		e.elementSymbol = SceneKit.Label (back, "Symbol", "");
		e.elementEnglishName = SceneKit.Label (back, "English Name", "");

		back = Back (cards, "Element Type");
		Type_ChemElements_BackControl t = back.AddComponent<Type_ChemElements_BackControl> ();
		t.elementSymbol = SceneKit.Label (back, "Symbol", "");
		t.elementEnglishName = SceneKit.Label (back, "English Name", "");
		t.elementType = SceneKit.Label (back, "Type", "");
		t.elementTypeColor = SceneKit.Add<UISprite> (back, "Type Colour");

		back = Back (cards, "Oxidation States");
		OxidationStates_ChemElements_BackControl o = back.AddComponent<OxidationStates_ChemElements_BackControl> ();
		o.elementSymbol = SceneKit.Label (back, "Symbol", "");
		o.elementEnglishName = SceneKit.Label (back, "English Name", "");
		o.elementOxidationStates = SceneKit.Label (back, "Oxidation States", "");
	}

	/// <summary>The Default back holds the mini table: a tile per element (ElementSymbolByIndex), named by
	/// its symbol, with a sprite and a label.</summary>
	static void PeriodicTable (GameObject parent, GameObject prefab)
	{
		GameObject cards = Deck<PeriodicTableCardsControl, PeriodicTableSelectorControl, PeriodicTableFrontsideControl> (parent,
			"Periodic Table", prefab, "Default", "Details");

		GameObject back = Back (cards, "Default");
		Default_PeriodicTable_BackControl d = back.AddComponent<Default_PeriodicTable_BackControl> ();
		d.elementSetLabel = SceneKit.Label (back, "Set", "");
		d.elementLabel = SceneKit.Label (back, "Element", "");
		d.PTERoot = SceneKit.Go ("Table", back);
		foreach (string line in Resources.Load<TextAsset> ("ElementSymbolByIndex").text.Split ('\n')) {
			GameObject tile = SceneKit.Go (line.Split (',') [1], d.PTERoot);
			tile.AddComponent<BoxCollider> ();
			tile.AddComponent<PTElement> ();
			SceneKit.Add<UISprite> (tile, "Sprite");
			SceneKit.Label (tile, "Label", "");
		}

		back = Back (cards, "Details");
		back.AddComponent<Details_PeriodicTable_BackControl> ().detailsText = SceneKit.Label (back, "Text", "");
	}

	static void PolyatomicIons (GameObject parent, GameObject prefab)
	{
		GameObject cards = Deck<PolyatomicIonsCardsControl, PolyatomicIonsSelectorControl, PolyatomicIonsFrontsideControl> (parent,
			"Polyatomic Ions", prefab, "Default", "Details");

		GameObject back = Back (cards, "Default");
		back.AddComponent<Default_PolyatomicIons_BackControl> ().ionSymbol = SceneKit.Label (back, "Formula", "");
		back = Back (cards, "Details");
		back.AddComponent<Details_PolyatomicIons_BackControl> ().ionDetails = SceneKit.Label (back, "Text", "");
	}

	/// <summary>The Default back's textures: one blank placeholder per acid, on an inactive holder, each
	/// object and texture named after the acid.</summary>
	static void AminoAcidsDeck (GameObject parent, GameObject prefab)
	{
		GameObject cards = Deck<AminoacidsCardsControl, AminoacidsSelectorControl, AminoacidsFrontsideControl> (parent,
			"Amino Acids", prefab, "Default", "Details");

		GameObject back = Back (cards, "Default");
		Default_Aminoacids_BackControl d = back.AddComponent<Default_Aminoacids_BackControl> ();
		d.currentTexture = SceneKit.Add<UITexture> (back, "Texture");
		GameObject textures = SceneKit.Go ("Textures", back, false);
		d.aminoacidTextures = new UITexture [AminoAcids.Length];
		for (int i = 0; i < AminoAcids.Length; i++) {
			d.aminoacidTextures [i] = SceneKit.Add<UITexture> (textures, AminoAcids [i]);
			d.aminoacidTextures [i].material = new Material ((Shader)null) { name = AminoAcids [i], mainTexture = new Texture { name = AminoAcids [i] } };
		}

		back = Back (cards, "Details");
		back.AddComponent<Details_Aminoacids_BackControl> ().ionDetails = SceneKit.Label (back, "Text", "");
	}
}

// The data side panel of the "pse" scene and its help labels, on the scene's "UI Root (2D)". In the
// "DataUIControl" object that PseScene makes: the menu "DataUIMenu" (DataUIMenuControl) with the buttons
// "n$SEARCH|SUMMARY|DATA|HELP|ABOUT|OPTIONS", each with its "ButtonBack" sprite, and in the sliding "DataUITabs" the
// six tabs, hidden until opened: SEARCH_TAB (the field "SearchField": UIInput, SearchControl reading the
// name_symbol list ElementSymbolByName, SearchTabControl; the results table and its "SearchResult" row
// prefab), SUMMARY_TAB (SummaryDataControl), DESCRIPTIONS_TAB (DataControl), HELP_TAB (its text), ABOUT_TAB
// (AboutControl) and OPTIONS_TAB ("OptionsUI" with OptionsUIControl and the "LanguagePopup"). The help labels:
// children of PSELabels (LabelsControl) and of PSETypes (ExplanationControl), named by their
// PSEItemExplanations keys, and "HelpUIControl" with the help card "HelpUI" that a label opens.
using UnityEngine;

public static class DataPanelScene
{
	static readonly ElementProperty[] SummaryProperties = {
		ElementProperty.ATOMIC_NUMBER, ElementProperty.SYMBOL, ElementProperty.ATOMIC_WEIGHT, ElementProperty.PHASE,
		ElementProperty.MELTING_POINT, ElementProperty.BOILING_POINT, ElementProperty.DENSITY, ElementProperty.ELECTRONEGATIVITY,
		ElementProperty.ELECTRON_CONFIGURATION, ElementProperty.GROUP, ElementProperty.PERIOD, ElementProperty.BLOCK,
	};

	static readonly string[] TableLabels = { "Groups", "Periods", "s-block", "p-block", "d-block", "f-block",
		"Lanthanides", "Actinides", "Metals", "Nonmetals", "Metalloids" };

	static readonly string[] TypeLabels = { "Alkali Metal", "Alkali Earth Metal", "Transition Metal", "Metal",
		"Metalloid", "Non Metal", "Halogen", "Noble Gas", "Lanthanide", "Actinide" };

	public static void Add (GameObject uiRoot2D)
	{
		GameObject anchor = uiRoot2D.transform.Find ("Anchor").gameObject;
		DataUIControl data = Object.FindObjectOfType<DataUIControl> ();
		Menu (data);

		GameObject tabs = data.dataUITabs;
		tabs.transform.localPosition = new Vector3 (-400, 0, 0);
		TweenPosition tp = tabs.GetComponent<TweenPosition> ();
		tp.from = tabs.transform.localPosition;
		tp.to = Vector3.zero;
		tp.duration = 0.5f;

		GameObject text = TextPrefab ();
		data.SEARCH_TAB = SearchTab (tabs);
		data.SUMMARY_TAB = SummaryTab (data, text);
		data.DESCRIPTIONS_TAB = DataTab (data, text);
		data.HELP_TAB = HelpTab (tabs);
		data.ABOUT_TAB = AboutTab (data, text);
		data.OPTIONS_TAB = OptionsTab (tabs);

		HelpLabels (Object.FindObjectOfType<PSEControl> ());
		HelpCard (anchor);
	}

	/// <summary>The menu buttons, each with the sprite its tab state turns white (open) or black.</summary>
	static void Menu (DataUIControl data)
	{
		DataUIMenuControl menu = data.dataUIMenu.AddComponent<DataUIMenuControl> ();
		menu.dataUIControl = data;
		data.menuControl = menu;
		menu.MenuButtons = new [] {
			MenuButton (data.dataUIMenu, "0$SEARCH", out data.searchButtonBack),
			MenuButton (data.dataUIMenu, "1$SUMMARY", out data.summaryButtonBack),
			MenuButton (data.dataUIMenu, "2$DATA", out data.descriptionButtonBack),
			MenuButton (data.dataUIMenu, "3$HELP", out data.helpButtonBack),
			MenuButton (data.dataUIMenu, "4$ABOUT", out data.aboutButtonBack),
			MenuButton (data.dataUIMenu, "5$OPTIONS", out data.optionsButtonBack),
		};
	}

	static GameObject MenuButton (GameObject menu, string name, out UISprite back)
	{
		GameObject go = SceneKit.Button (menu, name, name.Substring (name.IndexOf ('$') + 1));
		back = SceneKit.Add<UISprite> (go, "ButtonBack");
		back.color = Color.black;
		return go;
	}

	/// <summary>A row of text: a table on its root (the data and about tabs reposition it) over a label.</summary>
	static GameObject TextPrefab ()
	{
		GameObject go = SceneKit.Go ("Text");
		go.AddComponent<UITable> ();
		SceneKit.Label (go, "Label", "");
		return Engine.MakeAsset (go);
	}

	/// <summary>A draggable panel in the tab with a one-column table in it.</summary>
	static UITable Table (GameObject tab, out UIDraggablePanel dragPanel)
	{
		GameObject panel = SceneKit.Go ("DragPanel", tab);
		dragPanel = panel.AddComponent<UIDraggablePanel> ();
		UITable table = SceneKit.Add<UITable> (panel, "Table");
		table.columns = 1;
		return table;
	}

	/// <summary>The search field (the UIInput and SearchControl share it, so that typing reaches the search)
	/// and the results, one "SearchResult" row per name, named after it.</summary>
	static GameObject SearchTab (GameObject tabs)
	{
		GameObject tab = SceneKit.Go ("SEARCH_TAB", tabs, false);
		GameObject field = SceneKit.Button (tab, "SearchField", "Search");
		field.AddComponent<UIInput> ();
		field.AddComponent<SearchTabControl> ().input = field.transform.Find ("Label").GetComponent<UILabel> ();
		SearchControl search = field.AddComponent<SearchControl> ();
		search.searchTextAsset = Resources.Load<TextAsset> ("ElementSymbolByName");
		search.resultsTable = Table (tab, out search.dragPanel);

		GameObject row = SceneKit.Go ("SearchResult");
		row.AddComponent<BoxCollider> ();
		row.AddComponent<SearchResultControl> ().nameLabel = SceneKit.Label (row, "Name", "");
		search.resultItemPrefab = Engine.MakeAsset (row);
		return tab;
	}

	/// <summary>The summary: header, previous/next, and the table of property rows (a button over the labels
	/// "item" and "value"); an explanation shows the back row and a text row.</summary>
	static GameObject SummaryTab (DataUIControl data, GameObject text)
	{
		GameObject tab = SceneKit.Go ("SUMMARY_TAB", data.dataUITabs, false);
		SummaryDataControl summary = tab.AddComponent<SummaryDataControl> ();
		summary.dataUIControl = data;
		summary.header = SceneKit.Label (tab, "Header", "");
		summary.PreviousButton = SceneKit.Button (tab, "SummaryPrevious", "<");
		summary.NextButton = SceneKit.Button (tab, "SummaryNext", ">");
		summary.table = Table (tab, out summary.dragPanel);
		summary.properties = SummaryProperties;
		summary.SubmaintableText = text;

		GameObject row = SceneKit.Go ("SummaryRow");
		GameObject button = SceneKit.Go ("Button", row);
		button.AddComponent<BoxCollider> ();
		button.AddComponent<UIButton> ();
		SceneKit.Label (button, "item", "");
		SceneKit.Label (button, "value", "");
		summary.TableItem = Engine.MakeAsset (row);

		GameObject back = SceneKit.Button (null, "BackButton", "Back");
		back.AddComponent<BackButtonControl> ();
		summary.TableItemBackButton = Engine.MakeAsset (back);
		return tab;
	}

	/// <summary>The element's description: header, previous/next, the dragged background and the table.</summary>
	static GameObject DataTab (DataUIControl data, GameObject text)
	{
		GameObject tab = SceneKit.Go ("DESCRIPTIONS_TAB", data.dataUITabs, false);
		DataControl control = tab.AddComponent<DataControl> ();
		control.dataUIControl = data;
		control.header = SceneKit.Label (tab, "Header", "");
		control.description = SceneKit.Label (tab, "Description", "");
		control.PreviousButton = SceneKit.Button (tab, "DataPrevious", "<");
		control.NextButton = SceneKit.Button (tab, "DataNext", ">");
		control.background = SceneKit.Go ("Background", tab);
		control.background.AddComponent<BoxCollider> ();
		control.mainTableContainer = Table (tab, out control.dragPanel);
		control.subMaintableText = text;
		return tab;
	}

	static GameObject HelpTab (GameObject tabs)
	{
		GameObject tab = SceneKit.Go ("HELP_TAB", tabs, false);
		SceneKit.Label (tab, "Header", "HELP");
		SceneKit.Label (tab, "Text", "Click an element of the table to open its panel.\nClick a label or a type of the table to read what it means.\n"
			+ "SEARCH finds an element by its name; SUMMARY and DATA show the selected element; OPTIONS sets the language.");
		return tab;
	}

	/// <summary>The about text and a blank image row, in a table over a dragged background.</summary>
	static GameObject AboutTab (DataUIControl data, GameObject text)
	{
		GameObject tab = SceneKit.Go ("ABOUT_TAB", data.dataUITabs, false);
		AboutControl about = tab.AddComponent<AboutControl> ();
		about.dataUIControl = data;
		about.header = SceneKit.Label (tab, "Header", "");
		about.description = SceneKit.Label (tab, "Description", "");
		about.background = SceneKit.Go ("Background", tab);
		about.background.AddComponent<BoxCollider> ();
		UIDraggablePanel drag;
		about.mainTableContainer = Table (tab, out drag);
		about.subMaintableText = text;

		GameObject image = SceneKit.Go ("Image");
		image.AddComponent<UITable> ();
		SceneKit.Add<UISprite> (image, "Logo");
		about.subMaintableAboutImage = Engine.MakeAsset (image);
		return tab;
	}

	/// <summary>"OptionsUI" (as OptionsUIToggleControl finds it) gets the language popup's selection.</summary>
	static GameObject OptionsTab (GameObject tabs)
	{
		GameObject tab = SceneKit.Go ("OPTIONS_TAB", tabs, false);
		GameObject options = SceneKit.Go ("OptionsUI", tab);
		options.AddComponent<OptionsUIControl> ();
		SceneKit.Label (options, "Header", "LANGUAGE");
		SceneKit.Popup (options, "LanguagePopup", options, "OnSelectionChange", "English", "Serbian");
		return tab;
	}

	/// <summary>The table's labels (LabelsControl on PSELabels hears each child) and its type legend (an
	/// ExplanationControl on each), named by their PSEItemExplanations keys.</summary>
	static void HelpLabels (PSEControl pse)
	{
		foreach (string key in TableLabels) SceneKit.Button (pse.PSELabels, key, key);
		pse.PSELabels.AddComponent<LabelsControl> ();
		GameObject types = pse.transform.Find ("PSETypes").gameObject;
		foreach (string key in TypeLabels) SceneKit.Button (types, key, key).AddComponent<ExplanationControl> ();
	}

	/// <summary>The help card: hidden, turned in and out by its rotation, with headline, text and close button.</summary>
	static void HelpCard (GameObject anchor)
	{
		GameObject go = SceneKit.Go ("HelpUIControl", anchor);
		HelpUIControl help = go.AddComponent<HelpUIControl> ();
		help.HelpUI = SceneKit.Go ("HelpUI", go, false);
		help.headlineData = SceneKit.Label (help.HelpUI, "Headline", "");
		help.labelData = SceneKit.Label (help.HelpUI, "Text", "");
		help.CloseButton = SceneKit.Button (help.HelpUI, "HelpCloseButton", "Close");
		help.tr = SceneKit.Rotation (help.HelpUI, go, new Vector3 (90, 0, 0), Vector3.zero, "OnTweenRotationFinished");
	}
}

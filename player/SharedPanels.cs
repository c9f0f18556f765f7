// The panels an app scene shares, on its "UI Root (2D)": the about button and about panel (tabs Help and
// Contact with the contact form, close button), the about window, the glossary button (with the
// "GlossaryUI" prefab it loads from Resources), the news label, the two FPS displays and the fade buttons.
using UnityEngine;

public static class SharedPanels
{
	public static void Add (GameObject uiRoot2D)
	{
		GameObject anchor = uiRoot2D.transform.Find ("Anchor").gameObject;

		SceneKit.Button (anchor, "AboutButton", "About").AddComponent<AboutButtonControl> ();
		AboutPanel (anchor);
		AboutWindow (anchor);

		SceneKit.Button (anchor, "GlossaryButton", "Glossary").AddComponent<InvokeGlossary> ();
		DataUIControl dataUI = Object.FindObjectOfType<DataUIControl> ();
		if (dataUI != null)
			SceneKit.Button (anchor, "GlossaryDataButton", "Glossary").AddComponent<InvokeGlossaryButton> ().dataUIControl = dataUI;
		Resources.Register ("GlossaryUI", GlossaryUI ());

		GameObject news = SceneKit.Go ("NewsPanelContainer", anchor);
		SceneKit.Label (news, "News", "").gameObject.AddComponent<News> ();

		GameObject fps = SceneKit.Button (anchor, "FPS", "Show FPS");
		FPS control = fps.AddComponent<FPS> ();
		control.checkbox = fps.AddComponent<UICheckbox> ();
		control.label = fps.GetComponentInChildren<UILabel> ();
		GameObject uiFps = SceneKit.Label (anchor, "UIFPS", "FPS").gameObject;
		uiFps.AddComponent<BoxCollider> ();
		uiFps.AddComponent<UIFPS> ();

		UIPanel first = Panel (anchor, "FirstPanel", "First panel", true);
		UIPanel second = Panel (anchor, "SecondPanel", "Second panel", false);
		FadeButton fade = SceneKit.Button (anchor, "FadeButton", "Fade").AddComponent<FadeButton> ();
		fade.h = first;
		fade.s = second;
		UnfadeButton unfade = SceneKit.Button (anchor, "UnfadeButton", "Unfade").AddComponent<UnfadeButton> ();
		unfade.s = first;
		unfade.h = second;
	}

	static UIPanel Panel (GameObject parent, string name, string text, bool active)
	{
		GameObject go = SceneKit.Go (name, parent, active);
		SceneKit.Label (go, "Text", text);
		return go.AddComponent<UIPanel> ();
	}

	/// <summary>The about panel: AboutPanelUI (hidden, opened by its scale tween) with the about text,
	/// the tab buttons "0$Help" and "1$Contact", the tab panels "Help" and "Contact" (each scrolled by
	/// a draggable panel) and the close button.</summary>
	static void AboutPanel (GameObject anchor)
	{
		GameObject panel = SceneKit.Go ("AboutPanel", anchor);
		AboutPanelControl control = panel.AddComponent<AboutPanelControl> ();
		GameObject ui = SceneKit.Go ("AboutPanelUI", panel, false);
		control.AboutPanelUI = ui;
		control.ts = SceneKit.Scale (ui, panel);
		control.aboutDataText = SceneKit.Label (ui, "AboutText", "Chemistry: the periodic table of the elements, flash cards, a quiz, a unit convertor and lessons.");

		control.TabButtonsContainer = SceneKit.Go ("TabButtons", ui);
		control.panelButtons = new [] { ElementPanelScene.TabButton (control.TabButtonsContainer, "0$Help", "Help"), ElementPanelScene.TabButton (control.TabButtonsContainer, "1$Contact", "Contact") };

		control.TabPanelsContainer = SceneKit.Go ("TabPanels", ui);
		GameObject help = SceneKit.Go ("Help", control.TabPanelsContainer);
		SceneKit.Label (Scroll (help), "HelpText", "Click an element to open its panel. The mode list switches the table's display mode; the glossary explains chemistry terms.");
		GameObject contact = SceneKit.Go ("Contact", control.TabPanelsContainer);
		GameObject form = Scroll (contact);
		ContactControl contactControl = form.AddComponent<ContactControl> ();
		contactControl.Name = Field (form, "Name");
		contactControl.Email = Field (form, "Email");
		contactControl.Message = Field (form, "Message");
		contactControl.SendButton = SceneKit.Button (form, "SendButton", "Send");
		control.panelTabs = new [] { help, contact };

		control.CloseButton = SceneKit.Button (ui, "CloseButton", "Close");
	}

	static GameObject Scroll (GameObject tab)
	{
		GameObject go = SceneKit.Go ("Scroll", tab);
		go.AddComponent<UIPanel> ();
		go.AddComponent<UIDraggablePanel> ();
		return go;
	}

	static UIInput Field (GameObject parent, string name)
	{
		UIInput input = SceneKit.Add<UIInput> (parent, name);
		input.gameObject.AddComponent<BoxCollider> ();
		SceneKit.Label (input.gameObject, "Label", "");
		return input;
	}

	/// <summary>The about window: a button that shows the window panel, whose close button hides it.</summary>
	static void AboutWindow (GameObject anchor)
	{
		GameObject window = SceneKit.Go ("AboutWindow", anchor, false);
		SceneKit.Label (window, "Text", "Chemistry, a periodic table of the elements.");
		AboutWindowControl control = SceneKit.Button (anchor, "AboutWindowButton", "About window").AddComponent<AboutWindowControl> ();
		control.windowPanel = window.AddComponent<UIPanel> ();
		control.CloseButton = SceneKit.Button (window, "WindowCloseButton", "Close");
	}

	/// <summary>The "GlossaryUI" prefab: ResultsControl with the search label, the grid the letter buttons
	/// go to, Delete and Clear, and the results table in a draggable panel with a spring; its glossary
	/// text is src/Resources/glossaryTextAsset.txt.</summary>
	static GameObject GlossaryUI ()
	{
		GameObject letter = SceneKit.Button (null, "Letter", "");
		GameObject result = SceneKit.Go ("Result");
		SceneKit.Label (result, "query", "");
		SceneKit.Label (result, "content", "");

		GameObject ui = SceneKit.Go ("GlossaryUI");
		ui.AddComponent<UIPanel> ();
		ResultsControl control = ui.AddComponent<ResultsControl> ();
		control.searchFieldLabel = SceneKit.Label (ui, "Search", "Search...");
		control.gridLetterButtonsI = SceneKit.Add<UIGrid> (ui, "Letters");
		control.gridLetterButtonsI.maxPerLine = 13;
		control.DeleteButton = SceneKit.Button (ui, "Delete", "Delete");
		control.ClearButton = SceneKit.Button (ui, "Clear", "Clear");
		GameObject results = SceneKit.Go ("Results", ui);
		results.AddComponent<UIPanel> ();
		control.dragResults = results.AddComponent<UIDraggablePanel> ();
		results.AddComponent<SpringPanel> ().enabled = false;
		control.ResultsTable = SceneKit.Go ("Table", results);
		control.ResultsTable.AddComponent<UITable> ().columns = 1;
		control.LetterPrefab = Engine.MakeAsset (letter);
		control.GlossaryResultPrefab = Engine.MakeAsset (result);
		control.glossaryTextAsset = Resources.Load<TextAsset> ("glossaryTextAsset");
		return Engine.MakeAsset (ui);
	}
}

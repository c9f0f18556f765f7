using System.Linq;
using UnityEngine;
using Xunit;

public class DataPanelTests
{
	static string[] Labels () { return Player.Show ().Split ('\n'); }

	static UISprite Back (string button) { return Player.Object (button).transform.Find ("ButtonBack").GetComponent<UISprite> (); }

	static float TabsX () { return Player.Object ("DataUITabs").transform.localPosition.x; }

	/// <summary>Loads "pse" and selects Sodium as a user does: search "so", click the result.</summary>
	static void LoadWithSodium ()
	{
		Player.Load ("pse");
		Player.Do ("click 0$SEARCH");
		Player.Do ("type SearchField so");
		Player.Do ("click Sodium");
		Player.Do ("click 0$SEARCH");
		Player.Wait (1);
	}

	[Fact]
	public void AMenuButtonSlidesItsTabInAndAgainOut ()
	{
		string button = "5$OPTIONS", tab = "OPTIONS_TAB";
		Player.Load ("pse");
		Player.Do ("click " + button);
		Player.Wait (1);
		Assert.NotNull (Player.Object (tab));
		Assert.Equal (0f, TabsX ());
		Assert.Equal (Color.white, Back (button).color);
		Player.Do ("click " + button);
		Player.Wait (1);
		Assert.Equal (-400f, TabsX ());
		Assert.Null (Player.Object (tab));
		Assert.Equal (Color.black, Back (button).color);
	}

	[Fact]
	public void AnotherButtonSwitchesTheOpenTabAlsoToAndFromOptions ()
	{
		Player.Load ("pse");
		Player.Do ("click 2$DATA");
		Player.Do ("click 5$OPTIONS");
		Assert.Null (Player.Object ("DESCRIPTIONS_TAB"));
		Assert.NotNull (Player.Object ("OPTIONS_TAB"));
		Player.Do ("click 3$HELP");
		Player.Wait (1);
		Assert.Null (Player.Object ("OPTIONS_TAB"));
		Assert.NotNull (Player.Object ("HELP_TAB"));
		Assert.Equal (0f, TabsX ());
	}

	[Fact]
	public void SearchListsTheNamesHoldingTheTextAndAResultOpensItsElement ()
	{
		Player.Load ("pse");
		Player.Do ("click 0$SEARCH");
		Player.Do ("type SearchField so");
		Transform results = Player.Object ("SearchField").GetComponent<SearchControl> ().resultsTable.transform;
		Assert.Equal (new [] { "Sodium", "Oganesson" }, results.Cast<Transform> ().Select (t => t.name));
		Assert.Contains ("Sodium/Name: Sodium", Labels ());
		Player.Do ("click Sodium");
		Player.Wait (1);
		Assert.Equal ("Na", PSEControl.CurrentElement);
		Assert.NotNull (Player.Object ("ElementPanelUI"));
	}

	[Fact]
	public void SummaryListsThePropertiesStepsAndExplainsARow ()
	{
		LoadWithSodium ();
		Player.Do ("click 1$SUMMARY");
		Assert.Contains ("SUMMARY_TAB/Header: SUMMARY [Sodium]", Labels ());
		Assert.Contains ("Button/value: 22.99", Labels ());
		Player.Do ("click SummaryNext");
		Assert.Contains ("SUMMARY_TAB/Header: SUMMARY [Magnesium]", Labels ());
		Player.Do ("click SummaryPrevious");
		Player.Do ("click ATOMIC WEIGHT");
		Assert.Contains ("SUMMARY_TAB/Header: ATOMIC WEIGHT", Labels ());
		Assert.Contains (Labels (), l => l.StartsWith ("2$Explanation Label/Label: The average mass of an atom"));
		Player.Do ("click Back");
		Assert.Contains ("SUMMARY_TAB/Header: SUMMARY [Sodium]", Labels ());
		Assert.DoesNotContain (Labels (), l => l.StartsWith ("2$Explanation Label"));

		// the closed tab no longer follows the selection, so a card click opens its element
		Player.Do ("click 1$SUMMARY");
		Player.Wait (1);
		Player.Do ("click Fe");
		Player.Wait (1);
		Assert.Contains ("BasicElementData/Name: Iron (26)", Labels ());
		Assert.DoesNotContain (Engine.Log, l => l.Contains ("Exception"));
	}

	[Fact]
	public void DataShowsTheDescriptionAndSteps ()
	{
		LoadWithSodium ();
		Player.Do ("click 2$DATA");
		Assert.Contains ("DESCRIPTIONS_TAB/Header: DATA [Sodium]", Labels ());
		Assert.Contains (Labels (), l => l.StartsWith ("0_tText/Label: Sodium (Na) is an alkali metal"));
		Player.Do ("click DataNext");
		Assert.Contains ("DESCRIPTIONS_TAB/Header: DATA [Magnesium]", Labels ());
		Assert.Contains (Labels (), l => l.StartsWith ("0_tText/Label: Magnesium (Mg)"));
	}

	[Fact]
	public void HelpAndAboutTabsShowTheirTextsWithTheBuildVersion ()
	{
		Player.Load ("pse");
		Player.Do ("click 3$HELP");
		Assert.Contains ("HELP_TAB/Header: HELP", Labels ());
		Player.Do ("click 4$ABOUT");
		Assert.DoesNotContain ("HELP_TAB/Header: HELP", Labels ());
		Assert.Contains ("ABOUT_TAB/Header: ABOUT", Labels ());
		Assert.Contains (Labels (), l => l.StartsWith ("0_tText/Label: ") && l.Contains ("[ffcc00]Build Version[-] [1.0]"));
	}

	[Fact]
	public void SerbianFromTheOptionsGivesSerbianDataAndElementTexts ()
	{
		LoadWithSodium ();
		Player.Do ("click 5$OPTIONS");
		Assert.Contains ("LanguagePopup/Label: English", Labels ());
		Player.Do ("select LanguagePopup Serbian");
		Assert.Equal (LANGUAGE.gameLanguage.SERBIAN, LANGUAGE.Language);
		Player.Do ("click 2$DATA");
		Assert.Contains (Labels (), l => l.StartsWith ("0_tText/Label: Natrijum (Na) je alkalni metal"));
		Player.Do ("click Na");
		Player.Wait (1);
		Player.Do ("click 2$Description");
		Assert.Contains (Labels (), l => l.StartsWith ("Table/Text: Natrijum (Na)"));
	}

	[Fact]
	public void ALanguageChangeWithNoListenerStillMovesTheTranslations ()
	{
		Player.Load ("ExtractRadiusFromChemDB");
		Player.Object ("ChemDB").SetActive (false);
		LANGUAGE.Language = LANGUAGE.gameLanguage.SERBIAN;
		Assert.Equal ("Periodni sistem", LANGUAGE.I.TS.TranslateUI ("Periodic Table"));
	}

	[Fact]
	public void ATableLabelShowsItsHelpAndTheSameLabelCloseOrResetHidesIt ()
	{
		Player.Load ("pse");
		Player.Do ("click Groups");
		Assert.Contains ("HelpUI/Headline: GROUPS", Labels ());
		Assert.Contains (Labels (), l => l.StartsWith ("HelpUI/Text: The 18 columns of the periodic table are called groups."));
		Player.Do ("click Halogen");
		Assert.Contains ("HelpUI/Headline: HALOGEN", Labels ());
		Player.Do ("click Halogen");
		Player.Wait (1);
		Assert.Null (Player.Object ("HelpUI"));
		Player.Do ("click Periods");
		Player.Do ("click HelpCloseButton");
		Player.Wait (1);
		Assert.Null (Player.Object ("HelpUI"));
		Player.Do ("click Metals");
		Player.Do ("click 3$HELP");
		Player.Wait (1);
		Assert.Null (Player.Object ("HelpUI"));
	}

	[Fact]
	public void ATableLabelStillShowsHelpAfterTheSceneMenuAndBack ()
	{
		Player.Load ("pse");
		Player.Do ("click 0$PSE");
		Player.Do ("click SceneMenuButton");
		Player.Do ("click 0$PSE");
		Player.Do ("click Groups");
		Player.Wait (1);
		Assert.Contains ("HelpUI/Headline: GROUPS", Labels ());
	}
}

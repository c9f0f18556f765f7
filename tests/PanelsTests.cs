/*
 * These tests cover the panels and helpers around the periodic table: the About panel and its
 * contact form, the About window, the glossary, news, the FPS display, panel fading, and the score
 * page. Requests to each host in SiteStandIn.Hosts are routed to a local port, and LoadWithSite
 * turns on GAME_SITE for a single load, so tests can compare behaviour with the site reachable
 * against behaviour without it. SiteStandIn records what was posted in Contacts and Scores.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PanelsTests
{
	const string HelpText = "Scroll/HelpText: Click an element to open its panel. The mode list switches the table's display mode; the glossary explains chemistry terms.";

	/// <summary>The site stand-in on a port of the tests' own.</summary>
	static PanelsTests ()
	{
		foreach (string host in SiteStandIn.Hosts) WWW.HostMap [host] = "localhost:18080";
	}

	/// <summary>Loads the scene with a fresh site stand-in running (GAME_SITE=on for this load only).</summary>
	static void LoadWithSite (string scene)
	{
		// GAME_SITE is cleared before Setup and again after the load, so only the scene load sees
		// it set to "on"; a later Player.Load in the same test runs without the site.
		Environment.SetEnvironmentVariable ("GAME_SITE", null);
		SiteStandIn.Setup ();
		Environment.SetEnvironmentVariable ("GAME_SITE", "on");
		Player.Load (scene);
		Environment.SetEnvironmentVariable ("GAME_SITE", null);
	}

	static string[] Labels () { return Player.Show ().Split ('\n'); }

	[Fact]
	public void AboutPanelOpensOnHelpSwitchesToContactAndReopensOnTheLastTab ()
	{
		Player.Load ("pse");
		Player.Do ("click AboutButton");
		Player.Wait (1);
		Assert.Contains ("AboutPanelUI/AboutText: Chemistry: the periodic table of the elements, flash cards, a quiz, a unit convertor and lessons.\\n\\nBuild: WEB[1.0]", Labels ());
		Assert.Contains (HelpText, Labels ());
		// The active tab is shown by a yellow button label.
		Assert.Equal (Color.yellow, Player.Object ("0$Help").GetComponent<ElementPanelButtonControl> ().label.color);
		Player.Do ("click 1$Contact");
		Assert.DoesNotContain (HelpText, Labels ());
		Assert.Contains ("Name/Label: Name", Labels ());
		Player.Do ("click CloseButton");
		Player.Wait (1);
		Assert.Null (Player.Object ("AboutPanelUI"));
		Player.Do ("click AboutButton");
		Player.Wait (1);
		// The panel opens again on Contact, the last tab used, not on Help.
		Assert.Contains ("Name/Label: Name", Labels ());
		Assert.DoesNotContain (HelpText, Labels ());
	}

	[Fact]
	public void ContactFormPostsToTheSiteAndDropsASendWithinFiveSeconds ()
	{
		LoadWithSite ("pse");
		Player.Do ("click AboutButton");
		Player.Wait (1);
		Player.Do ("click 1$Contact");
		Assert.Contains ("Email/Label: email@example.com", Labels ());
		Assert.Contains ("Message/Label: Message", Labels ());
		Player.Do ("click SendButton");
		// The second click comes right after the first, within five seconds, so it is dropped and
		// only one post reaches the site.
		Player.Do ("click SendButton");
		Player.Wait (4);
		Assert.Single (SiteStandIn.Contacts);
		Assert.Equal ("Name", SiteStandIn.Contacts [0] ["name"]);
		Assert.Equal ("email@example.com", SiteStandIn.Contacts [0] ["email"]);
		// The posted message gets "[Web/1.0]Scene: " and the current scene name appended.
		Assert.Equal ("Message [Web/1.0]Scene: pse", SiteStandIn.Contacts [0] ["message"]);
		Assert.Equal (new [] { "Form submission success!", "Thanks for feedback!" }, Engine.Log.Where (l => l.StartsWith ("Form") || l.StartsWith ("Thanks")));
		Player.Wait (1);
		// By now five seconds have passed since the first send, so this click posts again, making
		// two.
		Player.Do ("click SendButton");
		Player.Wait (1);
		Assert.Equal (2, SiteStandIn.Contacts.Count);
	}

	[Fact]
	public void AboutWindowShowsAndHidesItsPanel ()
	{
		Player.Load ("pse");
		Player.Do ("click AboutWindowButton");
		Player.Wait (0.5f);
		Assert.Contains ("AboutWindow/Text: Chemistry, a periodic table of the elements.", Labels ());
		Player.Do ("click WindowCloseButton");
		Player.Wait (0.5f);
		Assert.Null (Player.Object ("AboutWindow"));
		Assert.Equal (new [] { "Window shown", "Window hidden" }, Engine.Log.Where (l => l.StartsWith ("Window")));
	}

	[Fact]
	public void GlossaryListsTheTermsOfTheQueryAndCloses ()
	{
		Player.Load ("pse");
		Player.Do ("click GlossaryButton");
		// One button per letter, 26 in all.
		Assert.Equal (26, Player.Object ("UI Root (2D)/GLOSSARY/Letters").transform.childCount);
		Player.Do ("click UI Root (2D)/GLOSSARY/Letters/A");
		Player.Do ("click UI Root (2D)/GLOSSARY/Letters/C");
		string[] labels = Labels ();
		Assert.Contains ("GLOSSARY/Search: ac", labels);
		// Clicking A and then C builds the query "ac", which matches the single term "acid".
		Assert.Equal (new [] { "acid/query: acid" }, labels.Where (l => l.Contains ("/query: ")));
		Assert.Contains ("acid/content: A substance that gives hydrogen ions (protons) to other substances; in water it makes the pH lower than 7.", labels);
		Player.Do ("click Delete");
		// Delete removes the last letter, leaving "a", which matches 13 terms.
		Assert.Equal (13, Labels ().Count (l => l.Contains ("/query: ")));
		Player.Do ("click Clear");
		Assert.DoesNotContain (Labels (), l => l.Contains ("/query: "));
		Player.Do ("click GlossaryDataButton");
		Assert.Null (Player.Object ("GLOSSARY"));
		// GLOSSARY.Pop opens the glossary again with the given query already applied.
		GLOSSARY.Pop ("ac");
		Assert.Contains ("GLOSSARY/Search: ac", Labels ());
		Assert.Equal (new [] { "acid/query: acid" }, Labels ().Where (l => l.Contains ("/query: ")));
	}

	[Fact]
	public void NewsShowsTheSitesNewsOrNewsFailed ()
	{
		LoadWithSite ("pse");
		Player.Wait (1);
		Assert.Contains ("NewsPanelContainer/News: Welcome! Click an element of the periodic table to read about it, or open the glossary to look up chemistry terms.", Labels ());
		// This plain load has no site, so the news request fails and the fallback text is shown.
		Player.Load ("pse");
		Player.Wait (1);
		Assert.Contains ("NewsPanelContainer/News: News Failed", Labels ());
	}

	[Fact]
	public void FpsDisplaysCountFramesAndFadeButtonsSwapPanels ()
	{
		Player.Load ("pse");
		Assert.Contains ("FPS/Label: Show FPS [00.0]", Labels ());
		Player.Do ("click FPS");
		Player.Wait (1);
		// After one second the label reads 30.0, so the counter uses the frame rate the test
		// player runs at.
		Assert.Contains ("FPS/Label: Hide FPS [30.0]", Labels ());
		Assert.Contains (Labels (), l => l.StartsWith ("Anchor/UIFPS: FPS: 3"));
		Player.Do ("click UIFPS");
		Assert.DoesNotContain (Labels (), l => l.StartsWith ("Anchor/UIFPS"));
		Player.Do ("click FadeButton");
		Assert.Contains ("FirstPanel/Text: First panel", Labels ());
		// Just after the click the fade has not finished, so "Finished" is not logged yet.
		Assert.DoesNotContain ("Finished", Engine.Log);
		Player.Wait (0.7f);
		Assert.Contains ("SecondPanel/Text: Second panel", Labels ());
		Assert.DoesNotContain ("FirstPanel/Text: First panel", Labels ());
		// After 0.7 seconds the fade is done: the panels have swapped, and "Finished" has been
		// logged exactly once.
		Assert.Equal (new [] { "Finished" }, Engine.Log.Where (l => l.StartsWith ("Fin")));
		Player.Do ("click UnfadeButton");
		// The unfade reports its end only after its own 0.5 seconds.
		Assert.DoesNotContain ("FINISHED!", Engine.Log);
		Player.Wait (0.5f);
		Assert.Contains ("FirstPanel/Text: First panel", Labels ());
		Assert.Equal (new [] { "Finished", "FINISHED!" }, Engine.Log.Where (l => l.StartsWith ("Fin") || l.StartsWith ("FIN")));
	}

	[Fact]
	public void PhpPostsItsScoreWithItsHashAndShowsTheScoreList ()
	{
		LoadWithSite ("Php");
		Player.Wait (1);
		Assert.Equal ("fromUnity", SiteStandIn.Scores.Single ().Key);
		// The score list comes back as score, tab, name and newline per entry.
		Assert.Equal ("1001\tfromUnity\n", Player.Object ("Php").guiText.text);
		Player.Load ("Php");
		Player.Wait (1);
		Assert.Equal ("Loading Scores", Player.Object ("Php").guiText.text);
		// Without the site the post fails, the first log line reports the error, and the text
		// stays on "Loading Scores".
		Assert.StartsWith ("There was an error posting the high score: ", Engine.Log [0]);
	}
}

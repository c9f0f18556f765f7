/*
 * These xUnit tests drive the periodic-table scene through Player and check the element panel.
 * Player.Do sends text commands such as clicks and waits, and Player.Show returns every visible
 * label as one line of the form "Parent/Label: text", which the tests split and search. A card
 * click opens the panel after a short animation, so most steps wait half a second before they read
 * labels. The tests cover the panel's header, stepping through the elements with the tab kept, the
 * six tabs, and which tab is shown when the panel opens again.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ElementPanelTests
{
	/// <summary>
	/// Splits Player.Show on real newlines, so a line break inside one label shows up in the
	/// expected text as the two characters backslash and n.
	/// </summary>
	static string[] Labels () { return Player.Show ().Split ('\n'); }

	/// <summary>
	/// Every test that uses this starts from a freshly loaded "pse" scene with the card's panel
	/// already built.
	/// </summary>
	static void Open (string symbol)
	{
		Player.Load ("pse");
		Player.Do ("click " + symbol);
		// Half a second lets the opening animation finish; before that the panel's labels and tab
		// bar are not there yet.
		Player.Do ("wait 0.5");
	}

	static int Electrons (string shell)
	{
		// Counts only the sprites with alpha above zero, so hidden electron slots in a shell are
		// not counted.
		return Player.Object (shell).GetComponentsInChildren<UISprite> ().Count (s => s.alpha > 0);
	}

	[Fact]
	public void ACardClickOpensThePanelWithItsHeaderAndCloseOrAnotherCardClosesIt ()
	{
		Player.Load ("pse");
		Player.Do ("click Na");
		// Checked right after the click and before any wait, so the tab bar must not exist yet at
		// this point.
		Assert.Null (Player.Object ("TabBar"));
		Player.Do ("wait 0.5");
		string[] labels = Labels ();
		Assert.Contains ("BasicElementData/Symbol: Na", labels);
		Assert.Contains ("BasicElementData/Name: Sodium (11)", labels);
		Assert.Contains ("BasicElementData/Type: Alkali Metal", labels);
		Assert.Contains ("BasicElementData/AtomicMass: 22.99", labels);
		Assert.Contains ("BasicElementData/ElectronConfiguration: [Ne] 3s1", labels);
		Assert.Contains ("BasicElementData/StableIsotopes: Na-23", labels);
		Assert.Contains ("BasicElementData/OxidationStates: +1\\n-1\\n", labels);
		// The colour strip beside the header must match the colour of the element's type, parsed
		// from hex the same way the code under test parses it.
		Assert.Equal (NGUITools.ParseColor ("33ccff", 0), Player.Object ("TypeColor").GetComponent<UISprite> ().color);
		Assert.NotNull (GameObject.Find ("Summary"));

		Player.Do ("click CloseButton");
		Player.Do ("wait 0.5");
		// After Close the whole panel object is gone, not just hidden.
		Assert.Null (Player.Object ("ElementPanelUI"));
		Player.Do ("click Cl");
		Player.Do ("wait 0.5");
		Assert.Contains ("BasicElementData/Name: Chlorine (17)", Labels ());
		// With a panel already open, clicking another card closes the panel instead of switching
		// it to that element.
		Player.Do ("click Fe");
		Player.Do ("wait 0.5");
		Assert.Null (Player.Object ("ElementPanelUI"));
		// Any exception logged while opening or closing fails the test, even if every label was
		// right.
		Assert.DoesNotContain (Engine.Log, l => l.Contains ("Exception"));
	}

	[Fact]
	public void PreviousAndNextStepThroughTheElementsAndTheOpenTabFollows ()
	{
		Open ("Na");
		// The Isotopes tab is opened first so the test can check that it stays selected while
		// stepping to the next or previous element.
		Player.Do ("click 4$Isotopes");
		Player.Do ("click NavNext");
		Assert.Equal ("Mg", PSEControl.CurrentElement);
		Assert.Contains ("BasicElementData/Name: Magnesium (12)", Labels ());
		Assert.Contains ("Table/Text: Mg-24 Mg-25 Mg-26", Labels ());
		Player.Do ("click NavPrevious");
		// Two steps back from Mg reach Ne, passing through Na.
		Player.Do ("click NavPrevious");
		Assert.Contains ("BasicElementData/Name: Neon (10)", Labels ());
		Assert.Contains ("Table/Text: Ne-20 Ne-21 Ne-22", Labels ());
	}

	[Fact]
	public void NextStopsAtTheLastElement ()
	{
		Open ("Og");
		Player.Do ("click NavNext");
		// Og is element 118, the last one; Next leaves the current element unchanged instead of
		// wrapping around or going past the end.
		Assert.Equal ("Og", PSEControl.CurrentElement);
		Assert.Contains ("BasicElementData/Name: Oganesson (118)", Labels ());
	}

	[Fact]
	public void ThePanelTurnedOffAndOnAgainKeepsItsTabButtons ()
	{
		Player.Load ("pse");
		GameObject panel = Player.Object ("ElementPanel");
		// Turning the panel object off and on before its first use must keep the tab buttons
		// working.
		panel.SetActive (false);
		panel.SetActive (true);
		Player.Do ("click Na");
		Player.Do ("wait 0.5");
		Player.Do ("click 4$Isotopes");
		Assert.Contains ("Table/Text: Na-23", Labels ());
		Assert.DoesNotContain (Engine.Log, l => l.Contains ("Exception"));
	}

	[Fact]
	public void TheSixTabsShowTheirDataAndReopeningReturnsToTheLastTab ()
	{
		Open ("Na");
		string[] labels = Labels ();
		Assert.Contains (labels, l => l.StartsWith ("Table/BriefDescription: Sodium (Na) is an alkali metal in group 1"));
		Assert.Contains ("Row(Clone)/Value: 370.94 K", labels);
		// Sodium has 11 electrons, which fill the shells as 2, 8 and 1.
		Assert.Equal (new [] { 2, 8, 1 }, new [] { Electrons ("Shell1"), Electrons ("Shell2"), Electrons ("Shell3") });

		Player.Do ("click 1$Properties");
		Assert.Contains ("Row(Clone)/Name: \\n[ffcc00]PHYSICAL PROPERTIES[-]\\n", Labels ());
		// Clicking a property row expands it so its name label also shows that property's
		// explanation.
		Player.Do ("click ATOMIC WEIGHT");
		Assert.Contains ("Row(Clone)/Name: ATOMIC WEIGHT\\n\\nThe average mass of an atom of the element, in atomic mass units (u).\\n", Labels ());
		Player.Do ("click NavNext");
		// After stepping to Mg the Summary tab shows Mg's atomic weight, so the summary follows
		// the current element.
		Player.Do ("click 0$Summary");
		Assert.Contains ("Row(Clone)/Value: 24.305", Labels ());
		Player.Do ("click NavPrevious");
		Player.Do ("click 1$Properties");

		Player.Do ("click 2$Description");
		Assert.Contains (Labels (), l => l.StartsWith ("Table/Text: Sodium (Na) is an alkali metal with atomic number 11"));
		Player.Do ("click 4$Isotopes");
		Assert.Contains ("Table/Text: Na-23", Labels ());
		Player.Do ("click 5$Electrons");
		Assert.Contains (Labels (), l => l.StartsWith ("Table/Text: Sodium (Na) is an alkali metal with atomic number 11"));

		Player.Do ("click 3$Compare");
		// The Compare tab lists one row per element, 118 in all.
		Assert.Equal (118, GameObject.Find ("Compare").GetComponentsInChildren<ElementPanelComparePrefabControl> ().Length);
		Assert.Contains ("0011Sodium/Value: 0.93", Labels ());
		Player.Do ("select ComparePropertyPopup Atomic Weight");
		// Rows are named with a four-digit rank followed by the element name; sorting by atomic
		// weight from high puts Hydrogen last, at 0118.
		Player.Do ("select CompareOrderPopup High");
		Assert.NotNull (Player.Object ("0118Hydrogen"));
		Player.Do ("select CompareOrderPopup Low");
		Assert.NotNull (Player.Object ("0001Hydrogen"));
		// From low, Potassium ranks 18 and Argon 19, because potassium is lighter than argon even
		// though its atomic number is higher.
		Assert.NotNull (Player.Object ("0018Potassium"));
		Assert.NotNull (Player.Object ("0019Argon"));
		// Clicking a compare row makes that element the current one.
		Player.Do ("click 0012Magnesium");
		Assert.Equal ("Mg", PSEControl.CurrentElement);
		Assert.Contains ("BasicElementData/Name: Magnesium (12)", Labels ());

		Player.Do ("click CloseButton");
		Player.Do ("wait 0.5");
		Player.Do ("click Na");
		Player.Do ("wait 0.5");
		// The panel opens again on the Compare tab, the last one used, rather than on Summary.
		Assert.NotNull (GameObject.Find ("Compare"));
		Assert.Null (GameObject.Find ("Summary"));
		Assert.DoesNotContain (Engine.Log, l => l.Contains ("Exception"));
	}
}

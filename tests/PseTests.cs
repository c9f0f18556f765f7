/*
 * These tests cover the main periodic-table scene: the card layout, the info display, the display
 * modes, the mini-table marker, the scene menu, and opening an element from the page address. The
 * tests read state in three ways: labels from Player.Show, components found through Player.Object,
 * and the static PSEControl.CurrentElement. Where a test needs to count or capture messages, it
 * adds a Messenger listener and removes it in a finally block.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PseTests
{
	static string[] Labels () { return Player.Show ().Split ('\n'); }

	static Card CardOf (string symbol) { return Player.Object (symbol).GetComponent<Card> (); }

	[Fact]
	public void TheTableLaysOutOneColouredCardPerElementWithTheLaAcPlaceholders ()
	{
		Player.Load ("pse");
		Player.Frames (1);
		GameObject panel = Player.Object ("PSEPanel"), strip = Player.Object ("PSELAPanel");
		// The main grid holds 90 cards, and the separate strip holds the other 30.
		Assert.Equal (90, panel.GetComponentsInChildren<Card> ().Length);
		Assert.Equal (30, strip.GetComponentsInChildren<Card> ().Length);
		Assert.Equal (new Vector3 (74, -312, 0), Player.Object ("Na").transform.localPosition);
		Assert.Equal (NGUITools.ParseColor ("33ccff", 0), CardOf ("Na").color.color);
		Assert.Equal (Color.red, CardOf ("Fe").color.color);
		Card la = panel.transform.Find ("LA").GetComponent<Card> ();
		// The LA placeholder's symbol ends in a newline, and its collider is turned off so it
		// cannot be clicked.
		Assert.Equal ("LA\n", la.GetSymbol ());
		Assert.False (la.GetComponent<Collider> ().enabled);
		Assert.Equal ("Lu", strip.transform.Find ("Lu").GetComponent<Card> ().GetSymbol ());
		Assert.DoesNotContain (Engine.Log, l => l.Contains ("Exception"));
	}

	[Fact]
	public void HoverAndClickShowTheElementInTheInfoDisplay ()
	{
		Player.Load ("pse");
		Player.Do ("click Na");
		string[] labels = Labels ();
		Assert.Contains ("DefaultDisplay/Symbol: Na", labels);
		Assert.Contains ("DefaultDisplay/Name: Sodium\\nNatrium", labels);
		Assert.Contains ("DefaultDisplay/Type: Alkali Metal", labels);
		Assert.Contains ("DefaultDisplay/AtomicWeight: Atomic Weight: 22.99", labels);
		Assert.Contains ("DefaultDisplay/Location: 1|3|s", labels);
		Assert.Contains ("DefaultDisplay/ElectronConfiguration: [Ne] 3s1", labels);
		Assert.Contains ("DefaultDisplay/OxidationStates: +1|-1", labels);
		Assert.Contains ("DefaultDisplay/Phase: Solid", labels);
		Assert.Contains ("DefaultDisplay/AtomicNumber: 11", labels);
		Player.Do ("hover Cl");
		Assert.Contains ("DefaultDisplay/Name: Chlorine\\nChlorum", Labels ());
		Player.Do ("hover ModePopup");
		// Hovering over something that is not a card brings back the clicked element, Na, rather
		// than the last one hovered.
		Assert.Contains ("DefaultDisplay/Symbol: Na", Labels ());
	}

	[Fact]
	public void EachDisplayModeChangesTheCardsAndTheInfoDisplay ()
	{
		Player.Load ("pse");
		Player.Do ("click Na");
		Player.Do ("select ModePopup State");
		Player.Do ("slide Slider 0.5");
		// With the slider at 0.5 the current temperature reads 3003.0 K; at that value Na and Fe
		// get the two different state colours checked below.
		Assert.Contains ("CurrentValue/Current: 3003.0K", Labels ());
		Assert.Contains ("ElementStateDisplay/MeltingPoint: Melting (F): 370.94K", Labels ());
		Assert.Equal (Color.red, CardOf ("Na").ElementState.GetComponent<StateCardStateControl> ().stateColor.color);
		Assert.Equal (Color.yellow, CardOf ("Fe").ElementState.GetComponent<StateCardStateControl> ().stateColor.color);

		Player.Do ("select ModePopup Classification");
		Player.Do ("click NextClassification");
		Assert.Contains ("ClassificationPopup/Label: Alkali Earth Metals", Labels ());
		Assert.Equal (ChemDB.GetElementColorType ("Be"), CardOf ("Mg").ClassificationCard.GetComponent<ClassificationCardControl> ().background.color);
		// Cards outside the chosen classification are shown with a white background.
		Assert.Equal (Color.white, CardOf ("Na").ClassificationCard.GetComponent<ClassificationCardControl> ().background.color);

		Player.Do ("select ModePopup Properties");
		Player.Do ("wait 0.1");
		// The bar height is a property's scale times the element's value plus 10. For Na's atomic
		// weight that is 0.5054 × 22.99 + 10, about 21.62.
		Assert.Equal (0.5054f * 22.99f + 10, CardOf ("Na").PropertiesCard.GetComponent<PropertiesCardControl> ().bar.transform.localScale.y, 2);
		Player.Do ("click NextProperty");
		Player.Do ("click Cl");
		Assert.Contains ("PropertiesDisplay/PropertyValue: 3.16", Labels ());
		// The selection runs inside CommaLocale.Run, and the bar must still match the same
		// formula: 0.03270703 × 1156.09 + 10, about 47.81.
		CommaLocale.Run (() => Player.Do ("select PropertiesPopup Boiling Point"));
		Assert.Equal (0.03270703f * 1156.09f + 10, CardOf ("Na").PropertiesCard.GetComponent<PropertiesCardControl> ().bar.transform.localScale.y, 2);

		int opened = 0;
		Callback<GameObject> open = go => opened++;
		Messenger<GameObject>.AddListener ("ActivateElementPanel", open);
		try {
			Player.Do ("select ModePopup Mass");
			Player.Do ("click Na");
			Player.Do ("click Cl");
			Player.Do ("click Cl");
			// In Mass mode a repeated element raises its count in the expression, so two Cl give
			// NaCl{2} and three give NaCl{3}.
			Assert.Contains ("MassDisplay/Expression: NaCl{2}", Labels ());
			Player.Do ("click Cl");
			Assert.Contains ("MassDisplay/Expression: NaCl{3}", Labels ());
			// Clicks in Mass mode never broadcast ActivateElementPanel; only the click in Default
			// mode opens the panel, once.
			Assert.Equal (0, opened);
			Player.Do ("select ModePopup Default");
			Player.Do ("click K");
			Assert.Equal (1, opened);
		} finally {
			Messenger<GameObject>.RemoveListener ("ActivateElementPanel", open);
		}
		Assert.Contains ("DefaultDisplay/Symbol: K", Labels ());
	}

	[Fact]
	public void TheMarkerOnTheMiniTableFollowsTheSelectedElement ()
	{
		Player.Load ("pse");
		Transform marker = Player.Object ("Marker").transform;
		Player.Do ("click Na");
		Assert.Equal (-68.8f, marker.localPosition.x, 3);
		Assert.Equal (5.6f, marker.localPosition.y, 3);
		Player.Do ("click Cl");
		// Moving from Na to Cl shifts the marker by 31 steps of 4.306 along x, about 133.49, to
		// about 64.69, while y stays at 5.6.
		Assert.Equal (-68.8f + 31 * 4.306f, marker.localPosition.x, 3);
		Assert.Equal (5.6f, marker.localPosition.y, 3);
	}

	[Fact]
	public void TheSceneMenuHidesAndShowsTheTableAndTheMenuDialogGoesBackToTheMenu ()
	{
		Player.Load ("pse");
		Player.Do ("click 0$PSE");
		Player.Do ("click SceneMenuButton");
		Assert.Null (GameObject.Find ("PSE"));
		Assert.Null (GameObject.Find ("ElementInfo"));
		Player.Do ("click 0$PSE");
		Assert.NotNull (GameObject.Find ("Na"));
		Assert.Contains (Labels (), l => l.StartsWith ("DefaultDisplay/Symbol: "));
		Player.Do ("click MenuButton");
		Player.Wait (0.6f);
		Player.Do ("click 0$Menu");
		Player.Wait (0.6f);
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheModeButtonsSwitchToMassAndTheTableAndBackToThePreviousMode ()
	{
		Player.Load ("pse");
		Player.Do ("click MassButton");
		Player.Do ("click Na");
		Assert.Contains ("MassDisplay/Expression: Na", Labels ());
		Player.Do ("click DefaultButton");
		// The Default button switches to Default, and GameMenuButton then goes back to Mass, the
		// previous mode.
		Assert.Equal (PSEState.DEFAULT, Player.Object ("PSE").GetComponent<PSEControl> ().PseState);
		Player.Do ("click GameMenuButton");
		Assert.Equal (PSEState.MASS, Player.Object ("PSE").GetComponent<PSEControl> ().PseState);
	}

	/// <summary>Loads "pse" with the page's element parameter; returns what was asked to open.</summary>
	static string OpenedByUrl (string element)
	{
		string opened = null;
		Callback<string> open = s => opened = s;
		Messenger<string>.AddListener ("OnRequestActivate", open);
		// The page address reaches the scene through GAME_URL, and its element parameter is
		// cleared in finally so later loads do not see it.
		Environment.SetEnvironmentVariable ("GAME_URL", "http://www.game-site.example/pse.html?element=" + element);
		try {
			Player.Load ("pse");
			// The 0.6-second wait gives the scene time to read the address and send its
			// OnRequestActivate request.
			Player.Wait (0.6f);
		} finally {
			Environment.SetEnvironmentVariable ("GAME_URL", null);
			Messenger<string>.RemoveListener ("OnRequestActivate", open);
		}
		return opened;
	}

	[Fact]
	public void TheElementOfThePageUrlIsOpenedAndAnUnknownOneIgnored ()
	{
		// An unknown symbol is ignored, so no activation request is made.
		Assert.Null (OpenedByUrl ("Xx"));
		Assert.Equal ("Na", OpenedByUrl ("Na"));
		Assert.Equal ("Na", PSEControl.CurrentElement);
		Assert.Contains ("DefaultDisplay/Symbol: Na", Labels ());
	}
}

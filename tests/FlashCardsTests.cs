/*
 * These tests cover the flash-cards scene: opening it from the menu, choosing a deck, and reading
 * each card's back. Open loads the scene, waits one frame, then clicks a deck. Flip picks a back
 * preset, turns the front and waits one second so the back's labels can be read from Player.Show.
 * Each deck test checks that its backs take their text from the element, ion or amino-acid data
 * and that no exception is logged.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class FlashCardsTests
{
	static string[] Lines () { return Player.Show ().Split ('\n'); }

	static void Open (string deck)
	{
		Player.Load ("flash cards");
		// One frame has to pass before the deck buttons take clicks.
		Player.Frames (1);
		Player.Do ("click " + deck);
	}

	/// <summary>Turns the card to the back named by the preset and waits for the turn to end.</summary>
	static string[] Flip (string preset)
	{
		Player.Do ("select Preset " + preset);
		Player.Do ("click Front");
		// One second covers the turn animation; a shorter wait could read the labels while the
		// front is still showing.
		Player.Wait (1);
		return Lines ();
	}

	[Fact]
	public void MenuOpensFlashCardsADeckOpensAndBackAndTheMenuDialogReturn ()
	{
		Player.Load ("menu");
		Player.Wait (1);
		Player.Do ("click 1$Flash Cards");
		Player.Wait (1);
		// Application.loadedLevelName confirms that the menu button actually loaded a new scene.
		Assert.Equal ("flash cards", Application.loadedLevelName);
		Assert.Contains ("0$Chemical Elements/Label: Chemical Elements", Lines ());
		Player.Do ("click 2$Polyatomic Ions");
		Player.Wait (0.5f);
		Assert.Contains ("Front/Symbol: hydrogen sulfite", Lines ());
		Assert.DoesNotContain ("SelectionDialog/Title: Flash Cards", Lines ());
		// Back closes the open deck and brings back the deck selection dialog, so the card front
		// must no longer be listed.
		Player.Do ("click Back");
		Player.Wait (0.5f);
		Assert.Contains ("SelectionDialog/Title: Flash Cards", Lines ());
		Assert.DoesNotContain ("Front/Symbol: hydrogen sulfite", Lines ());
		Player.Do ("click Menu");
		Player.Wait (1);
		Player.Do ("click Main Menu");
		Player.Wait (1);
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	[Fact]
	public void ChemicalElementsDeckShowsEachBackFromChemDB ()
	{
		Open ("0$Chemical Elements");
		Assert.Contains ("Front/Symbol: H", Lines ());
		Player.Do ("click Na");
		Assert.Contains ("Front/Symbol: Na", Lines ());
		// The Default back combines every field, and each named preset shows one of them on its
		// own back.
		string[] back = Flip ("Default");
		Assert.Contains ("SymbolGroup/Symbol: Na", back);
		Assert.Contains ("Default/English Name: Sodium", back);
		Assert.Contains ("Default/Latin Name: Natrium", back);
		Assert.Contains ("Default/Electron Configuration: [Ne] 3s1", back);
		Assert.Contains ("Default/Atomic Number: 11", back);
		Assert.Contains ("Default/Type: Alkali Metal", back);
		Assert.Contains ("Default/Oxidation States: +1\\n-1\\n", back);
		Assert.Contains ("Latin Names/Latin Name: Natrium", Flip ("Latin Names"));
		Assert.Contains ("English Names/English Name: Sodium", Flip ("English Names"));
		Assert.Contains ("Element Type/Type: Alkali Metal", Flip ("Element Type"));
		Assert.Contains ("Oxidation States/Oxidation States: +1\\n-1\\n", Flip ("Oxidation States"));
		Assert.DoesNotContain (Engine.Log, l => l.Contains ("Exception"));
	}

	[Fact]
	public void PeriodicTableDeckTintsTheFamilyNamesAHoveredTileAndShowsDetails ()
	{
		Open ("1$Periodic Table");
		Assert.Contains ("Front/Symbol: Alkali Metals", Lines ());
		Assert.Contains ("Default/Set: Alkali Metals", Flip ("Default"));
		// Na gets the same tint as Li because both are in the alkali-metal family that the card
		// names.
		Assert.Equal (ChemDB.GetElementColorType ("Li"), Player.Object ("Na").transform.Find ("Sprite").GetComponent<UISprite> ().color);
		// Mg is outside the family, so it gets the plain highlight colour instead of the family
		// colour.
		Assert.Equal (Color.yellow, Player.Object ("Mg").transform.Find ("Sprite").GetComponent<UISprite> ().color);
		// Hovering a tile on the back writes that element's number, symbol and name into the
		// back's Element label.
		Player.Do ("hover Na");
		Assert.Contains ("Default/Element: (11) Na - Sodium", Lines ());
		// Clicking the back turns the card to its front again, which must show the family name.
		Player.Do ("click Default");
		Player.Wait (0.5f);
		Assert.Contains ("Front/Symbol: Alkali Metals", Lines ());
		Assert.Contains (Flip ("Details"), l => l.StartsWith ("Details/Text: Group 1: Li, Na, K, Rb, Cs, Fr.\\n"));
		Assert.DoesNotContain (Engine.Log, l => l.Contains ("Exception"));
	}

	[Fact]
	public void PolyatomicIonsDeckShowsFormulaAndText ()
	{
		Player.Load ("flash cards");
		Player.Frames (1);
		// No back assigned in the inspector: the preset popup's choices set it.
		typeof (CardsControl).GetField ("_currentBack", BindingFlags.Instance | BindingFlags.NonPublic)
			.SetValue (Player.Object ("Polyatomic Ions_Cards").GetComponent<CardsControl> (), null);
		Player.Do ("click 2$Polyatomic Ions");
		Player.Do ("click sulfate");
		Assert.Contains ("Default/Formula: SO{4}[2]{-}", Flip ("Default"));
		Assert.Contains ("Details/Text: In inorganic chemistry, a sulfate (IUPAC-recommended spelling; also sulphate in British English) is a salt of sulfuric acid.", Flip ("Details"));
		Player.Do ("click carbonate");
		// The second click on the card already shown turns it; the one-second wait lets the turn
		// finish before the back is read.
		Player.Do ("click carbonate");
		Player.Wait (1);
		// Only the start and end of the description are checked, so the text between them can
		// change.
		Assert.Contains (Lines (), l => l.StartsWith ("Details/Text: ") && l.EndsWith ("the carbonate ion, CO{3}[2]{-}."));
		Player.Do ("click oxalate");
		Assert.Contains ("Default/Formula: C{2}O{4}[2]{-}", Flip ("Default"));
		Player.Do ("click chromate");
		Player.Do ("click chromate");
		Player.Wait (1);
		Assert.Contains ("Default/Formula: CrO{4}[2]{-}", Lines ());
		Assert.DoesNotContain (Engine.Log, l => l.Contains ("Exception"));
	}

	[Fact]
	public void AminoAcidsDeckShowsTheAcidsTextureAndFormula ()
	{
		Open ("3$Amino Acids");
		Player.Do ("click Valine");
		Assert.Contains ("Front/Symbol: Valine", Lines ());
		// The amino-acid back shows a texture, so Player.Show lists it by the texture's name.
		Assert.Contains ("Default/Texture: [texture Valine]", Flip ("Default"));
		Player.Do ("click Default");
		Player.Wait (0.5f);
		Assert.Contains ("Details/Text: C{5}H{11}NO{2}", Flip ("Details"));
		Assert.DoesNotContain (Engine.Log, l => l.Contains ("Exception"));
	}
}

using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ChemDBTests
{
	[Fact]
	public void SodiumComesFromTheRightColumnsOfTheShippedTables ()
	{
		Player.Load ("pse");
		Assert.DoesNotContain (Engine.Log, l => l.StartsWith ("Error") || l.Contains ("Exception"));
		Assert.Equal (118, ChemDB.GetListOfElements ().Count);
		Assert.Equal ("Sodium", ChemDB.GetElementName ("Na"));
		Assert.Equal ("Sodium", ChemDB.GetElementPropertyRaw ("Na", ElementProperty.ENGLISH_NAME));
		Assert.Equal ("Natrium", ChemDB.GetElementPropertyRaw ("Na", ElementProperty.LATIN_NAME));
		Assert.Equal ("11", ChemDB.GetElementPropertyRaw ("Na", ElementProperty.ATOMIC_NUMBER));
		Assert.Equal (22.99, ChemDB.GetElementPropertyValue ("Na", ElementProperty.ATOMIC_WEIGHT), 2);
		Assert.Equal (370.94, ChemDB.GetElementPropertyValue ("Na", ElementProperty.MELTING_POINT), 2);
		Assert.Equal (1156.09, ChemDB.GetElementPropertyValue ("Na", ElementProperty.BOILING_POINT), 2);
		Assert.Equal ("[Ne] 3s1", ChemDB.GetElementPropertyRaw ("Na", ElementProperty.ELECTRON_CONFIGURATION));
		Assert.Equal ("+1|-1", ChemDB.GetElementPropertyRaw ("Na", ElementProperty.OXIDATION_STATES));
		Assert.Equal ("Na", ChemDB.GetElementSymbol (11));
		Assert.Equal (11, ChemDB.GetElementIndex ("Na"));
		Assert.Equal ("Na", ChemDB.GetSymbolByName ("Sodium"));
		Assert.Equal ("Alkali Metal", ChemDB.GetElementNameType ("Na"));
		Assert.Equal (22.99f, ChemDB.GetElementAtomicMass ("Na"), 2);
		Assert.NotEqual ("No data", ChemDB.GetItemExplanation ("ATOMIC NUMBER"));
		Assert.Contains ("sodium", ChemDB.GetElementData ("Na").ToLower ());
	}

	[Fact]
	public void ACommaDecimalLocaleReadsTheDotDecimalData ()
	{
		Player.Load ("menu");
		CommaLocale.Run (() => {
			Player.Do ("click 0$PSE");
			Player.Do ("click Na");
			Player.Do ("wait 0.5");
			Assert.Contains ("BasicElementData/AtomicMass: 22.99", Player.Show ().Split ('\n'));
			Assert.Equal (370.94, ChemDB.GetElementPropertyValue ("Na", ElementProperty.MELTING_POINT), 2);
			Assert.Equal (22.99, ChemDB.GetElementPropertyValue ("Na", ElementProperty.ATOMIC_WEIGHT), 2);
			Assert.Equal (22.99f, ChemDB.GetElementAtomicMass ("Na"), 2);
		});
	}

	[Fact]
	public void UnknownSymbolsAndItemsGiveTheirPlaceholders ()
	{
		Player.Load ("pse");
		Assert.Equal ("N/A", ChemDB.GetElementPropertyRaw ("Xx", ElementProperty.NAME));
		Assert.Equal (0, ChemDB.GetElementPropertyValue ("Xx", ElementProperty.ATOMIC_WEIGHT));
		Assert.Equal ("No data", ChemDB.GetPSEItemExplanation ("nothing by this name"));
	}

	[Fact]
	public void ALanguageChangeMovesTheDescriptionsToThatLanguage ()
	{
		Player.Load ("pse");
		string english = ChemDB.GetElementData ("Na");
		LANGUAGE.Language = LANGUAGE.gameLanguage.SERBIAN;
		Assert.Equal ("Data/Description/Serbian", ChemDB.I.PathToElementDataFile);
		Assert.NotEqual (english, ChemDB.GetElementData ("Na"));
	}
}

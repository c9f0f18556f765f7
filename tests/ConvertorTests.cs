using System.Linq;
using UnityEngine;
using Xunit;

public class ConvertorTests
{
	static string Text (string name) { return Player.Object (name).GetComponentInChildren<UILabel> ().text; }

	/// <summary>The value a unit row shows, the row found by its "name, symbol" text.</summary>
	static string Row (string row) { return Player.Object (row + "/UnitValue").GetComponent<UILabel> ().text; }

	static void Keys (params string[] keys) { foreach (string k in keys) Player.Do ("click " + k); }

	[Fact]
	public void DigitKeysShowTheValueInEveryUnitOfTheFamily ()
	{
		Player.Load ("start");
		Player.Do ("click Convertor");
		Keys ("5");
		Assert.Equal ("5", Text ("FromValue"));
		Assert.Equal ("5", Text ("ToValue"));
		Assert.Equal ("5.0", Row ("metre, m"));
		Assert.Equal ("500", Row ("centimetre, cm"));
		Assert.Equal ("0.005", Row ("kilometre, km"));
	}

	[Fact]
	public void KeysClearDeleteAndTakeOnePoint ()
	{
		Player.Load ("convertor");
		Keys ("1", ".", "2", ".", "5");
		Assert.Equal ("1.25", Text ("FromValue"));
		Keys ("del", "del", "del", "del");
		Assert.Equal ("0", Text ("FromValue"));
		Keys ("7", "clr");
		Assert.Equal ("0", Text ("FromValue"));
		Assert.Equal ("0.00", Row ("centimetre, cm"));
	}

	[Fact]
	public void RowsAndThePopUpChooseTheUnits ()
	{
		Player.Load ("convertor");
		Keys ("5", "kilometre, km/SetToUnitButton");
		Assert.Equal ("0.005", Text ("ToValue"));
		Assert.Equal ("km", Text ("ToUnit"));
		Player.Do ("click centimetre, cm/SetFromUnitButton");
		Assert.Equal ("cm", Text ("FromUnit"));
		Assert.Equal ("5E-05", Text ("ToValue"));
		Assert.Equal ("0.05", Row ("metre, m"));
		Assert.Equal ("0.05 x 10{-}[3]", Row ("kilometre, km"));

		Player.Do ("click ToUnitSelectionButtonTrigger");
		Player.Wait (1);
		Player.Do ("click Metre, m");
		Assert.Equal ("0.05", Text ("ToValue"));
		Assert.Equal ("metre, m", Text ("ToUnitSelectionButtonTrigger"));
		Assert.Equal ("metre", Text ("ToUnitText"));
		Player.Do ("click ToUnitSelectionButtonTrigger");
		Player.Wait (1);
		Assert.Null (Player.Object ("UnitSelectionPanel"));
	}

	[Fact]
	public void SwapExchangesTheUnits ()
	{
		Player.Load ("convertor");
		Keys ("5", "kilometre, km/SetToUnitButton", "Swap");
		Assert.Equal ("km", Text ("FromUnit"));
		Assert.Equal ("m", Text ("ToUnit"));
		Assert.Equal ("5000", Text ("ToValue"));
		Assert.Equal ("kilometre", Text ("FromUnitText"));
		Assert.Equal ("metre", Text ("ToUnitText"));
	}

	/// <summary>Every family and the unit descriptions load from tables that end with a newline, as text
	/// files do.</summary>
	[Fact]
	public void EachFamilyButtonLoadsItsUnits ()
	{
		string[] tables = typeof (ConvertorControl).GetFields ().Where (f => f.FieldType == typeof (TextAsset))
			.Select (f => f.Name).Append ("UnitDatabaseTextAsset").ToArray ();
		TextAsset[] shipped = tables.Select (t => Resources.Load<TextAsset> (t)).ToArray ();
		try {
			foreach (TextAsset table in shipped)
				Resources.Register (table.name, new TextAsset (table.text + "\n") { name = table.name });
			Player.Load ("convertor");
			Keys ("5");
			foreach (string family in ConvertorScene.Families.Skip (1).Append ("Length")) {
				Keys ("UnitSelectionButton", family);
				Assert.Equal (family, Text ("UnitSelectionButton"));
				Assert.Null (Player.Object ("SelectionPanel"));
				Assert.Equal (Text ("FromUnit"), Text ("ToUnit"));
				Assert.Equal ("5", Text ("ToValue"));
			}
			Keys ("UnitSelectionButton", "Mass", "0", "gram, g/SetToUnitButton");
			Assert.Equal ("50000", Text ("ToValue"));
			Assert.Equal ("kg", Text ("FromUnit"));
			Assert.Equal (8, Engine.AllObjects ().Count (g => g.activeInHierarchy && g.GetComponent<PanelUnitControl> ()));
			Assert.DoesNotContain (Engine.Log, l => l.Contains ("Exception"));
		} finally {
			foreach (TextAsset table in shipped) Resources.Register (table.name, table);
		}
	}

	[Fact]
	public void FactorsAndTheTypedValueReadDotDecimalsInACommaLocale ()
	{
		Player.Load ("convertor");
		CommaLocale.Run (() => {
			Keys ("1", ".", "5");
			Assert.Equal ("150", Row ("centimetre, cm"));
			Assert.Equal ("1,5", Text ("ToValue"));
			Keys ("clr", "5", "UnitSelectionButton", "Velocity");
			Assert.Equal ("11", Row ("mile per hour, mph"));
			Keys ("UnitSelectionButton", "Angle");
			Assert.Equal ("286", Row ("degree, °"));
			Keys ("UnitSelectionButton", "Pressure");
			Assert.Equal ("Pa", Text ("FromUnit"));
		});
	}

	[Fact]
	public void ARowClickTypesOutItsDescription ()
	{
		Player.Load ("convertor");
		Player.Wait (1);
		Player.Do ("click kilometre, km");
		Assert.Equal ("\n\nThe kilometre is 1000 metres.\n", Text ("kilometre, km/UnitDescription"));
		Player.Do ("click kilometre, km");
		Assert.Equal ("", Text ("kilometre, km/UnitDescription"));
	}

	[Fact]
	public void ScrollButtonsSpringTheUnitList ()
	{
		Player.Load ("convertor");
		Player.Do ("click ScrollUp");
		Player.Wait (2);
		Transform list = Player.Object ("UnitList").transform;
		Assert.Equal (30f, list.localPosition.y, 2);
		Player.Do ("click ScrollDown");
		Player.Wait (2);
		Assert.Equal (0f, list.localPosition.y, 2);
	}
}

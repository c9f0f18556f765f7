/*
 * Reads a unit table from a text asset into a dictionary keyed by symbol, then converts values
 * between those units by going through the default unit, the one whose factor is exactly 1.
 * Convert and the array properties all read the units the constructor filled in.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;

public class UnitConversionFamilyAngle : UnitConversionFamily
{

	/// <summary>
	/// Each line of the table holds three fields separated by '|': symbol, name, factor;
	/// blank or shorter lines are skipped.
	/// </summary>
	public UnitConversionFamilyAngle (TextAsset ta)
	{
		units = new Dictionary<string, UnitData> ();
		FamilyName = ta.name;

		string[] lines = ta.text.Split (new char[]{ '\n' });

		foreach (string line in lines) {
			var values = line.Split (new char[]{ '|' });
			if (values.Length < 3)
				continue;

			double val;

			// Invariant culture keeps '.' as the decimal mark on any device locale. A factor that
			// fails to parse is stored as 0.
			if (!double.TryParse(values[2], NumberStyles.Float, CultureInfo.InvariantCulture, out val))
				val = 0;

			// If several lines have a factor of exactly 1, the last one becomes DefaultUnit. If no
			// line does, DefaultUnit stays null.
			if (val == 1)
				DefaultUnit = values [0];
			
			units.Add (values [0], new UnitData () {
				UnitSymbol = values [0],
				UnitName = values [1],
				UnitConversion = val
			});

			Debug.Log(values [0] + " " + values [1] + " " + values [2]);
		}
	}

	public override string DefaultUnit { get; set; }

	public override string FamilyName { get; set; }

	public override Dictionary<string, UnitData> units { get; set; }

	public override string[] UnitSymbols {
		get {
			return units.Select (unit => unit.Value.UnitSymbol).ToArray ();
		}
	}

	public override string[] UnitNames {
		get {
			return units.Select (unit => unit.Value.UnitName).ToArray ();
		}
	}

	public override double[] UnitConversions {
		get {
			return units.Select (unit => unit.Value.UnitConversion).ToArray ();
		}
	}

	/// <summary>
	/// Each factor is the number of that unit in one default unit. For example, from a factor of
	/// 1000 to a factor of 100, 2500 becomes 2500 / 1000 = 2.5 default units, then 2.5 * 100 = 250.
	/// </summary>
	public override double Convert( double fromValue, string fromUnit, string toUnit ) {
		double result;

		if (units.ContainsKey (fromUnit)) {
			if (fromUnit.Equals (DefaultUnit))
				result = fromValue;
			else
				result = fromValue / units [fromUnit].UnitConversion;

			// An unknown toUnit skips the multiplication, so the result stays in the default unit.
			if (!toUnit.Equals (DefaultUnit) && units.ContainsKey (toUnit))
				result *= units[toUnit].UnitConversion;
		} else {
			result = 1;
		}

		return result;
	}
}

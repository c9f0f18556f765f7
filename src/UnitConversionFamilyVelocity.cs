/*
 * Loads a unit family from a text asset, one pipe-separated unit per line, and converts values
 * between its units by way of the default unit. The constructor fills the units dictionary that
 * all properties and Convert read.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

public class UnitConversionFamilyVelocity: UnitConversionFamily
{
 	public UnitConversionFamilyVelocity(TextAsset ta) 
	{
        //initialize
        units = new Dictionary<string, UnitData>();
        FamilyName = ta.name;

        // Each line is symbol|name|factor; lines with under three fields, like a blank last line,
        // are skipped, and any extra fields are ignored.
        var lines = ta.text.Split('\n');
        foreach(var line in lines) 
        {
            var values = line.Split('|');
            if (values.Length < 3)
            {
                continue;
            }

            var unitConversion = 0.0;
            if (!double.TryParse(values[2], NumberStyles.Float, CultureInfo.InvariantCulture, out unitConversion))
            {
                unitConversion = 0.0;
            }

            // A factor of 1.0 marks the default unit; if several lines have it, the last one wins.
            if (unitConversion == 1.0)
            {
                DefaultUnit = values[0];
            }

            // Add throws on a repeated symbol, so each symbol may appear only once in the asset.
            units.Add(values[0], new UnitData() { UnitSymbol = values[0], UnitName = values[1], UnitConversion = unitConversion });
            Debug.Log(values[0] + " " + values[1] + " " + values[2]);
        }
                    
	}

    public override string DefaultUnit { get; set; }
    public override string FamilyName { get; set; }
    public override Dictionary<string, UnitData> units { get; set; }
    public override string[] UnitSymbols
    {
        get
        {
            return units.Select(unit => unit.Value.UnitSymbol).ToArray();
        }
    }

    public override string[] UnitNames
    {
        get
        {
            return units.Select(unit => unit.Value.UnitName).ToArray();
        }
    }

    public override double[] UnitConversions
    {
        get
        {
            return units.Select(unit => unit.Value.UnitConversion).ToArray();
        }
    }

    /// <summary>
    /// Divides by the source factor to reach the default unit, then multiplies by the target
    /// factor: with B at 3.6, 36 B gives 10 default and 10 default gives 36 B. An unknown target
    /// leaves the default-unit value; an unknown source returns 1.0.
    /// </summary>
    public override double Convert(double fromValue, string fromUnit, string toUnit) 
    {
      double returnValue;

        if (units.ContainsKey(fromUnit))
        {
            // set to default value
            if (fromUnit.Equals(DefaultUnit))
            {
                returnValue = fromValue;
            }
            else
            {
                returnValue = fromValue / units[fromUnit].UnitConversion;
            }

            if (toUnit.Equals(DefaultUnit) == false && units.ContainsKey(toUnit))
            {
                returnValue *= units[toUnit].UnitConversion;
            }

        }

        else
        {
            returnValue = 1.0;
        }

        return returnValue;
    }
}

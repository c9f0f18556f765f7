/*
 * Parses a text asset whose lines hold a symbol, a name and a factor separated by "|", keeps them
 * in a dictionary keyed by symbol, and logs each one. Convert rescales a value from one symbol to
 * another through the entry with factor 1, and returns 1 when the source symbol is unknown.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class UnitConversionFamilyMetricPrefixes : UnitConversionFamily
{
    public override string DefaultUnit { get; set; }
    public override string FamilyName { get; set; }
    public override Dictionary<string, UnitData> units { get; set; }

    public UnitConversionFamilyMetricPrefixes(TextAsset ta)
    {
        units = new Dictionary<string, UnitData>();

        string[] data;
        FamilyName = ta.name;

        data = ta.text.Split(new[] { "\n"[0] });

        foreach (string line in data)
        {
            var lineBits = line.Split(new[] { "|"[0] });
            if (lineBits.Length < 3) continue;
            double uc;

            if (!double.TryParse(lineBits[2], NumberStyles.Float, CultureInfo.InvariantCulture, out uc)) uc = 0;
            if (uc == 1) DefaultUnit = lineBits[0];
            units.Add(lineBits[0], new UnitData { UnitSymbol = lineBits[0], UnitName = lineBits[1], UnitConversion = uc });
            Debug.Log(lineBits[0] + " " + lineBits[1] + " " + lineBits[2]);
        }
    }

    /// <summary>
    /// Each of these properties enumerates units afresh and returns a new array. The three line up
    /// index by index as long as units is not changed between calls.
    /// </summary>
    public override string[] UnitSymbols => units.Select(unit => unit.Value.UnitSymbol).ToArray();
    public override string[] UnitNames => units.Select(unit => unit.Value.UnitName).ToArray();
    public override double[] UnitConversions => units.Select(unit => unit.Value.UnitConversion).ToArray();

    public override double Convert(double fromValue, string fromUnit, string toUnit)
    {
        double returnValue;

        if (units.ContainsKey(fromUnit))
        {
            // Example: a source factor of 0.001 and a value of 3 give 3/0.001 = 3000 in the
            // reference unit.
            if (fromUnit.Equals(DefaultUnit)) returnValue = fromValue;
            else returnValue = fromValue / units[fromUnit].UnitConversion;

            if (!toUnit.Equals(DefaultUnit) && units.ContainsKey(toUnit)) returnValue *= units[toUnit].UnitConversion;
        }
        else
            returnValue = 1;

        return returnValue;
    }
}

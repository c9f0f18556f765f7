/*
 * Reads the units of one family from a text asset, each line giving symbol, name and factor split
 * by "|", and stores them by symbol, with FamilyName taken from the asset's name. Convert goes
 * through the unit with factor 1. A known source is divided by its factor, then multiplied by the
 * target's factor unless the target is that unit or unknown; an unknown source yields 1.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

public class UnitConversionFamilyPressure : UnitConversionFamily
{
    public override string DefaultUnit { get; set; }
    public override string FamilyName { get; set; }
    public override Dictionary<string, UnitData> units { get; set; }

    public UnitConversionFamilyPressure(TextAsset ta)
    {
        units = new Dictionary<string, UnitData>();

        string[] data;
        FamilyName = ta.name;

        // A blank or trailing line has fewer than three fields and is skipped.
        data = ta.text.Split(new[] { "\n"[0] });

        foreach (string line in data)
        {
            var lineBits = line.Split(new[] { "|"[0] });
            if (lineBits.Length < 3) continue;
            double uc;

            // Factors are dot-decimal, so they are parsed in the invariant culture whatever the
            // device's locale.
            if (!double.TryParse(lineBits[2], NumberStyles.Float, CultureInfo.InvariantCulture, out uc)) uc = 0;
            // The comparison is exact, so a factor written as 1.0 or 1e0 parses to 1 and marks the
            // reference unit, while 0.9999 does not.
            if (uc == 1) DefaultUnit = lineBits[0];
            units.Add(lineBits[0], new UnitData { UnitSymbol = lineBits[0], UnitName = lineBits[1], UnitConversion = uc });
        }
    }

    public override string[] UnitSymbols => units.Select(unit => unit.Value.UnitSymbol).ToArray();
    public override string[] UnitNames => units.Select(unit => unit.Value.UnitName).ToArray();
    public override double[] UnitConversions => units.Select(unit => unit.Value.UnitConversion).ToArray();

    public override double Convert(double fromValue, string fromUnit, string toUnit)
    {
        double returnValue;

        if (units.ContainsKey(fromUnit))
        {
            // String.Equals here is ordinal and case-sensitive, so symbols must match the asset
            // exactly.
            if (fromUnit.Equals(DefaultUnit)) returnValue = fromValue;
            else returnValue = fromValue / units[fromUnit].UnitConversion;

            if (!toUnit.Equals(DefaultUnit) && units.ContainsKey(toUnit)) returnValue *= units[toUnit].UnitConversion;
        }
        else
            returnValue = 1;

        return returnValue;
    }
}

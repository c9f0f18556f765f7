/*
 * Loads a family of units from a text asset, one symbol|name|factor line each, and converts a
 * value between two of its symbols through the reference unit whose factor is 1. The constructor
 * fills units and sets DefaultUnit; Convert and the three array properties then only read them.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class UnitConversionFamilyLength : UnitConversionFamily
{
    public override string DefaultUnit { get; set; }
    public override string FamilyName { get; set; }
    public override Dictionary<string, UnitData> units { get; set; }

    public UnitConversionFamilyLength(TextAsset ta)
    {
        units = new Dictionary<string, UnitData>();

        string[] data;
        FamilyName = ta.name;

        // A trailing newline yields a last line without "|", which is skipped.
        data = ta.text.Split(new[] { "\n"[0] });

        foreach (string line in data)
        {
            var lineBits = line.Split(new[] { "|"[0] });
            if (lineBits.Length < 3) continue;
            double uc;

            if (!double.TryParse(lineBits[2], NumberStyles.Float, CultureInfo.InvariantCulture, out uc)) uc = 0;
            // If several lines have factor 1, the last one becomes DefaultUnit; if none does, it
            // stays null and every source is divided by its factor.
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

        if (fromUnit.Equals(DefaultUnit)) returnValue = fromValue;
        else returnValue = fromValue / units[fromUnit].UnitConversion;

        // Example: with A=1000 and B=100, Convert(5, A, B) gives 5/1000 = 0.005, then 0.005*100 =
        // 0.5. An unknown target leaves the reference-unit value.
        if (!toUnit.Equals(DefaultUnit) && units.ContainsKey(toUnit)) returnValue *= units[toUnit].UnitConversion;
        return returnValue;
    }
}

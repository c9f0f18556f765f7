/*
 * Reads a text asset of symbol|name|factor lines into a dictionary keyed by symbol, and converts
 * values by way of the unit whose factor is 1. Convert divides by the source factor and multiplies
 * by the target factor, so each factor counts how many of that unit make one reference unit.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class UnitConversionFamilyEnergy : UnitConversionFamily
{
    public override string DefaultUnit { get; set; }
    public override string FamilyName { get; set; }
    public override Dictionary<string, UnitData> units { get; set; }

    public UnitConversionFamilyEnergy(TextAsset ta)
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

            // An unparsable factor is stored as 0. Float style allows trailing whitespace, so a
            // "\r" left by CRLF line endings still parses.
            if (!double.TryParse(lineBits[2], NumberStyles.Float, CultureInfo.InvariantCulture, out uc)) uc = 0;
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

        // A fromUnit that is neither DefaultUnit nor a key makes the else branch throw
        // KeyNotFoundException.
        if (fromUnit.Equals(DefaultUnit)) returnValue = fromValue;
        else returnValue = fromValue / units[fromUnit].UnitConversion;

        if (!toUnit.Equals(DefaultUnit) && units.ContainsKey(toUnit)) returnValue *= units[toUnit].UnitConversion;
        return returnValue;
    }
}

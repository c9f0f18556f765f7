/*
 * Builds a symbol-keyed table of units from a text asset of symbol|name|factor lines, logging each
 * unit as it is added, and converts between them by way of the unit whose factor is 1. Convert
 * checks the source symbol first. A known one is scaled down to that reference unit and then up by
 * the target's factor, while an unknown one returns 1 whatever the value.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class UnitConversionFamilyMass : UnitConversionFamily
{
    public override string DefaultUnit { get; set; }
    public override string FamilyName { get; set; }
    public override Dictionary<string, UnitData> units { get; set; }

    public UnitConversionFamilyMass(TextAsset ta)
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
            // Add throws ArgumentException on a repeated symbol, which ends construction at that
            // line.
            units.Add(lineBits[0], new UnitData { UnitSymbol = lineBits[0], UnitName = lineBits[1], UnitConversion = uc });
            Debug.Log(lineBits[0] + " " + lineBits[1] + " " + lineBits[2]);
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
            if (fromUnit.Equals(DefaultUnit)) returnValue = fromValue;
            else returnValue = fromValue / units[fromUnit].UnitConversion;

            // A target that is DefaultUnit or not a key leaves the value in the reference unit.
            if (!toUnit.Equals(DefaultUnit) && units.ContainsKey(toUnit)) returnValue *= units[toUnit].UnitConversion;
        }
        else
            returnValue = 1;

        return returnValue;
    }
}

/*
 * Turns a text asset of symbol|name|factor lines into a dictionary of units and converts values
 * between them via the unit whose factor is 1, which becomes DefaultUnit. Every conversion first
 * divides by the source factor and then multiplies by the target factor, so factors are amounts
 * per reference unit. Construction must finish before Convert, which reads units and DefaultUnit
 * without changing them.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class UnitConversionFamilyPower : UnitConversionFamily
{
    public override string DefaultUnit { get; set; }
    public override string FamilyName { get; set; }
    public override Dictionary<string, UnitData> units { get; set; }

    public UnitConversionFamilyPower(TextAsset ta)
    {
        units = new Dictionary<string, UnitData>();

        string[] data;
        FamilyName = ta.name;

        // Lines with fewer than three "|" fields, such as a trailing newline, are skipped.
        data = ta.text.Split(new[] { "\n"[0] });

        foreach (string line in data)
        {
            var lineBits = line.Split(new[] { "|"[0] });
            if (lineBits.Length < 3) continue;
            double uc;

            // A factor that fails to parse is kept as 0 rather than skipping the line, so the unit
            // still appears in the symbol, name and factor arrays.
            if (!double.TryParse(lineBits[2], NumberStyles.Float, CultureInfo.InvariantCulture, out uc)) uc = 0;
            if (uc == 1) DefaultUnit = lineBits[0];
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

            if (!toUnit.Equals(DefaultUnit) && units.ContainsKey(toUnit)) returnValue *= units[toUnit].UnitConversion;
        }
        else
            returnValue = 1;

        return returnValue;
    }
}

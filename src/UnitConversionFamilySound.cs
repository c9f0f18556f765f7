/*
 * Collects units from a text asset into a dictionary keyed by symbol, logging each entry, and
 * converts values between two symbols through the reference unit that has factor 1. UnitSymbols,
 * UnitNames and UnitConversions are read-only views built from that dictionary on each access.
 * Convert returns 1 if the source symbol was never loaded.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class UnitConversionFamilySound : UnitConversionFamily {
    public override string DefaultUnit { get; set; }
    public override string FamilyName { get; set; }
    public override Dictionary<string, UnitData> units { get; set; }

    public UnitConversionFamilySound(TextAsset ta) {
        units = new Dictionary<string, UnitData> ();

        string[] data;
        FamilyName = ta.name;

        // Lines are split on '\n' only; a line without symbol, name and factor is skipped.
        data = ta.text.Split(new[] { "\n"[0] });

        foreach (string line in data) {
            var lineBits = line.Split(new[] { "|"[0] });
            // Fields past the third are ignored, so extra "|" columns do not stop a line from
            // loading.
            if (lineBits.Length < 3) continue;
            double uc;

            if (!double.TryParse(lineBits[2], NumberStyles.Float, CultureInfo.InvariantCulture, out uc)) uc = 0;
            if (uc == 1) DefaultUnit = lineBits[0];
            units.Add(lineBits[0], new UnitData { UnitSymbol = lineBits[0], UnitName = lineBits[1], UnitConversion = uc });
            Debug.Log(lineBits[0] + " " + lineBits[1] + " " + lineBits[2]);
        }
    }

    public override string[] UnitSymbols => units.Select (unit => unit.Value.UnitSymbol).ToArray ();

    public override string[] UnitNames => units.Select (unit => unit.Value.UnitName).ToArray ();

    public override double[] UnitConversions => units.Select (unit => unit.Value.UnitConversion).ToArray ();

    public override double Convert(double fromValue, string fromUnit, string toUnit) {
        double returnValue;

        if (units.ContainsKey(fromUnit)) {
            if (fromUnit.Equals(DefaultUnit)) returnValue = fromValue;
            else returnValue = fromValue / units[fromUnit].UnitConversion;

            // Example: with A=1 and B=20, Convert(2, A, B) keeps 2 because A is the reference
            // unit, then gives 2*20 = 40.
            if (!toUnit.Equals(DefaultUnit) && units.ContainsKey(toUnit)) returnValue *= units[toUnit].UnitConversion;
        }
        else
            returnValue = 1;

        return returnValue;
    }
}

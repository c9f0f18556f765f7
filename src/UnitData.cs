/*
 * A plain holder for one unit's name, symbol and conversion factor.
 */
using UnityEngine;

public class UnitData
{
    public string UnitName { get; set; }
    public string UnitSymbol { get; set; }
    public double UnitConversion { get; set; }
}

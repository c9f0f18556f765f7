using System.Collections.Generic;

/// <summary>
/// Skeleton class for conversions between units from the same family (e.g. mass, length)
/// </summary>
public abstract class UnitConversionFamily
{

	public abstract Dictionary<string, UnitData> units { get; set; }
	public abstract string DefaultUnit { get; set; }
	public abstract string FamilyName { get; set; }
	public abstract string[] UnitSymbols { get; }
	public abstract string[] UnitNames { get; }
	public abstract double[] UnitConversions { get; }
	/// <summary>
	/// Convert takes a value in fromUnit and returns it in toUnit, going through the unit whose
	/// factor is 1.
	/// </summary>
	public abstract double Convert( double fromValue, string fromUnit, string toUnit );
}

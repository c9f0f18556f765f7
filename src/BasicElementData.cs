/*
 * Holds the full property set of one chemical element on top of ElementData, which receives the
 * symbol and atomic number. The atomic weight is kept as a float and the valence as an int. Every
 * other property is stored as the text it was given, so units, ranges and missing values stay in
 * whatever form the source used, and any numeric use must parse them. The constructor only copies
 * arguments into properties and does no conversion. All setters are public, so values can be
 * replaced later.
 */
using UnityEngine;

public class BasicElementData : ElementData
{
    /// <summary>
    /// This is the only floating-point property, so callers can do arithmetic on it directly.
    /// </summary>
    public float AtomicWeight { get; set; }

    /// <summary>
    /// Kept as text, so a value with units or a placeholder passes through unchanged.
    /// </summary>
    public string MeltingPoint { get; set; }

    public string BoilingPoint { get; set; }

    /// <summary>
    /// Besides AtomicWeight, this is the only property not stored as a string.
    /// </summary>
    public int Valence { get; set; }

    public string Electronegativity { get; set; }

    public string ElectronAffinity { get; set; }

    public string ElectronConfiguration { get; set; }

    public string AbundanceInUniverse { get; set; }

    public string AbundanceInSun { get; set; }

    public string AbundanceInMeteorites { get; set; }

    public string AbundanceInEarthCrust { get; set; }

    public string AbundanceInOceans { get; set; }

    public string AbundanceInHumans { get; set; }

    public string AtomicRadius { get; set; }

    public string CovalentRadius { get; set; }

    public string VanDerWaalsRadius { get; set; }

    public string CrystalStructure { get; set; }

    public string LatinName { get; set; }

    public string EnglishName { get; set; }

    public string Phase { get; set; }

    public string Block { get; set; }

    public string Group { get; set; }

    public string Period { get; set; }

    public string ElementColor { get; set; }

    public string Discovery { get; set; }

    public string ElectricalType { get; set; }

    public string ElectricalConductivity { get; set; }

    public string Resistivity { get; set; }

    public string SupercondactingPoint { get; set; }

    public string MagneticType { get; set; }

    public string HalfLife { get; set; }

    public string LifeTime { get; set; }

    public string DecayMode { get; set; }

    public string OxidationStates { get; set; }

    public string CriticalPressure { get; set; }

    public string CriticalTemperature { get; set; }

    public string HeatOfFusion { get; set; }

    public string HeatOfVaporization { get; set; }

    public string HeatOfCombustion { get; set; }

    public string SpecificHeat { get; set; }

    public string ThermalConductivity { get; set; }

    public string ThermalExpansion { get; set; }

    public string Density { get; set; }

    public string DensityLiquid { get; set; }

    public string MolarVolume { get; set; }

    public string StableIsotopes { get; set; }

    /// <summary>
    /// The arguments are positional and almost all strings, so swapping two of them in a call still
    /// compiles and stores the values under the wrong properties. The color parameter is stored in
    /// ElementColor and thermalExpanstion in ThermalExpansion. Heat of combustion is assigned
    /// before heat of vaporization, but each lands in its own property.
    /// </summary>
    public BasicElementData(string symbol, int atomicNumber, float atomicWeight, string meltingPoint, string boilingPoint, int valence, string electronegativity, string electronAffinity, string electronConfiguration, string abundanceInUniverse, string abundanceInSun, string abundanceInMeteorites, string abundanceInEarthCrust, string abundanceInOceans, string abundanceInHumans, string atomicRadius, string covalentRadius, string vanDerWaalsRadius, string crystalStructure, string latinName, string englishName, string phase, string block, string group, string period, string color, string discovery, string electricalType, string electricalConductivity, string resistivity, string supercondactingPoint, string magneticType, string halfLife, string lifeTime, string decayMode, string oxidationStates, string criticalPressure, string criticalTemperature, string heatOfFusion, string heatOfVaporization, string heatOfCombustion, string specificHeat, string thermalConductivity, string thermalExpanstion, string density, string densityLiquid, string molarVolume, string stableIsotopes)
        : base(symbol, atomicNumber)
    {
        this.AtomicWeight = atomicWeight;
        this.MeltingPoint = meltingPoint;
        this.BoilingPoint = boilingPoint;
        this.Valence = valence;
        this.Electronegativity = electronegativity;
        this.ElectronAffinity = electronAffinity;
        this.ElectronConfiguration = electronConfiguration;
        this.AbundanceInUniverse = abundanceInUniverse;
        this.AbundanceInSun = abundanceInSun;
        this.AbundanceInMeteorites = abundanceInMeteorites;
        this.AbundanceInEarthCrust = abundanceInEarthCrust;
        this.AbundanceInOceans = abundanceInOceans;
        this.AbundanceInHumans = abundanceInHumans;
        this.AtomicRadius = atomicRadius;
        this.CovalentRadius = covalentRadius;
        this.VanDerWaalsRadius = vanDerWaalsRadius;
        this.CrystalStructure = crystalStructure;
        this.LatinName = latinName;
        this.EnglishName = englishName;
        this.Phase = phase;
        this.Block = block;
        this.Group = group;
        this.Period = period;
        this.ElementColor = color;
        this.Discovery = discovery;
        this.ElectricalType = electricalType;
        this.ElectricalConductivity = electricalConductivity;
        this.Resistivity = resistivity;
        this.SupercondactingPoint = supercondactingPoint;
        this.MagneticType = magneticType;
        this.HalfLife = halfLife;
        this.LifeTime = lifeTime;
        this.DecayMode = decayMode;
        this.OxidationStates = oxidationStates;
        this.CriticalPressure = criticalPressure;
        this.CriticalTemperature = criticalTemperature;
        this.HeatOfFusion = heatOfFusion;
        this.HeatOfCombustion = heatOfCombustion;
        this.HeatOfVaporization = heatOfVaporization;
        this.SpecificHeat = specificHeat;
        this.ThermalConductivity = thermalConductivity;
        this.ThermalExpansion = thermalExpanstion;
        this.Density = density;
        this.DensityLiquid = densityLiquid;
        this.MolarVolume = molarVolume;
        this.StableIsotopes = stableIsotopes;
    }
}

/*
 * Loads chemical element data from several text assets into dictionaries once, in Awake, and
 * answers static lookups through the scene-wide instance I. Each asset is split into lines on
 * '\n', and each line is split on a comma or an underscore and read at fixed positions, so a line
 * with too few fields throws during load and a repeated key throws from Dictionary.Add. The wide
 * comma table behind BasicDB feeds the two string property getters and the numeric one. Smaller
 * tables feed the symbol, index, name, type and version-2 property getters and the explanation
 * texts. Per-element description files are loaded on demand from Resources, under folder paths
 * rebuilt in Start and on each language change, and the helpers at the end write doubles in
 * engineering notation.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Linq;

public class ChemDB : MonoBehaviour 
{
    /// <summary>
    /// Comma table read by PopulateBasicDB: column 0 becomes the BasicDB key and at least 103
    /// columns are read per line.
    /// </summary>
    public TextAsset ElementDatabaseTextAsset;
    /// <summary>
    /// Lines of "index,symbol"; the index is parsed as an integer key for GetElementSymbol(int).
    /// </summary>
    public TextAsset ElementSymbolByIndex;
    /// <summary>
    /// Lines of "name_symbol", split on the underscore, not on a comma.
    /// </summary>
    public TextAsset ElementSymbolByName;
    /// <summary>
    /// Lines of "symbol,index"; this is read in the same pass as ElementSymbolByIndex, into
    /// IndexBySymbol.
    /// </summary>
    public TextAsset ElementIndexBySymbol;

    /// <summary>
    /// Lines of symbol, index, period and group. The same parser reads both this asset and the LA
    /// asset below, each into its own dictionary.
    /// </summary>
    public TextAsset ChemElementsBasicData; //file with all z, m, eN data
    public TextAsset ChemElementsBasicDataLA; //file with all z, m, eN data
	public TextAsset ChemElementsTypeData; //helds the type of element (Metal, etc)
    public TextAsset ChemElementsNameData; //holds the name of elemenet
    /// <summary>
    /// Lines of twelve comma fields read by PopulateElementsProperties; any line that contains '*'
    /// is skipped.
    /// </summary>
    public TextAsset taChemElementsProperties; //file with version 2 file with elemnet properties
    public TextAsset ItemExplanations;
    public TextAsset ItemBriefExplanations;
    public TextAsset FlashCardPTEDetails;
    public TextAsset PSEItemExplanations;

    public TextAsset ChemElementSummaryTest;

    /// <summary>
    /// The three path fields are rebuilt by ConstructElementDataPath in Start. Until Start runs,
    /// they hold whatever was set in the inspector.
    /// </summary>
    public string PathToElementSummaryFile;
    public string PathToElementDataFile;
    public string PathToElementBriefDataFile;

    /// <summary>
    /// GetElementStateColor reads the current temperature from this reference, so it must be
    /// assigned before that method is called.
    /// </summary>
    public PropertySliderControl propertySliderControl;

    //New quiery components:
    public Dictionary<string, BasicElementData> BasicDB = new Dictionary<string, BasicElementData>();
    /// <summary>
    /// All dictionaries below are filled only in Awake and are read only through the static
    /// getters, which reach them via I.
    /// </summary>
    Dictionary<int, string> SymbolByIndex = new Dictionary<int, string>();
    Dictionary<string, string> SymbolByName = new Dictionary<string, string>();
    Dictionary<string, int> IndexBySymbol = new Dictionary<string, int>();
    Dictionary<string, string> ChemElementsName = new Dictionary<string, string>();
    /// <summary>
    /// Lines of symbol and type name. The values are trimmed when read, because splitting on '\n'
    /// alone leaves a '\r' at the end of each line in a file with CRLF endings.
    /// </summary>
    public static int ElementCount = 118;

    //OLD
    Dictionary<string, ChemElement> ChemElements = new Dictionary<string, ChemElement>();
    Dictionary<string, ChemElement> ChemElementsLA = new Dictionary<string, ChemElement>();
    Dictionary<string, string> ChemElementsType = new Dictionary<string, string>();
    Dictionary<string, ChemElementProperties> dChemElementProperties = new Dictionary<string, ChemElementProperties>();

    Dictionary<string, string> dItemExplanation = new Dictionary<string, string>();
    Dictionary<string, string> dItemBriefExplanation = new Dictionary<string, string>();
    Dictionary<string, string> dFlashCardPTEDetails = new Dictionary<string, string>();
    Dictionary<string, string> dPSEItemExplanation = new Dictionary<string, string>();


    /// <summary>
    /// Lazily finds the scene object named "ChemDB"; when it is missing one of that name is created.
    /// </summary>
    public static ChemDB I
	{
		get
		{
            // The instance is cached after the first lookup. A ChemDB created here still runs
            // Awake when AddComponent is called, but its TextAsset fields are unassigned at that
            // point.
            if (_i == null)
            {
				if (!GameObject.Find("ChemDB"))
                {
                    Debug.LogError("No GameObject named 'ChemDB' found!");
                    GameObject go = new GameObject("ChemDB");
                    go.AddComponent<ChemDB>();
                }
                // Whether or not the object existed, it is found by name again here, so a scene
                // object named "ChemDB" without this component would leave _i null.
                _i = GameObject.Find("ChemDB").GetComponent<ChemDB>();
			}
			return _i;
		}
	}

    private static ChemDB _i;

	void Awake() 
	{
        // The population steps are independent of each other. Each step reads its own TextAsset
        // and fills its own dictionary, so their order does not matter, but every referenced asset
        // must be assigned before Awake runs.
        PopulateBasicDB();
        PopulateSymbolByIndex();
        PopulateSymbolByName();

        PopulateElementsNameData(ChemElementsNameData, ChemElementsName);
        PopulateBasicDataCollection(ChemElementsBasicData, ChemElements);
        PopulateBasicDataCollection(ChemElementsBasicDataLA, ChemElementsLA);

		PopulateTypeDataCollection();
        PopulateElementsProperties();
        PopulateExplanations();
        PopulatePSEItemExplanations();
        PopulateFlashCardsPTEDetails();
	}

    void OnEnable()
    {
        // Subscribing in OnEnable and unsubscribing in OnDisable keeps a disabled or destroyed
        // instance from receiving language events.
        LANGUAGE.onLanguageChange += OnLanguageChange;
    }
    void OnDisable()
    {
        LANGUAGE.onLanguageChange -= OnLanguageChange;
    }
    void Start()
    {
        ConstructElementDataPath();
    }
    void OnLanguageChange()
    {
        ConstructElementDataPath();
    }
    void ConstructElementDataPath()
    {
        string language = LANGUAGE.GetLanguageString();
        // The language string is lowercased and then title-cased, so "ENGLISH" becomes "English"
        // and gives "Data/Description/English". The folder names under Resources must match that
        // casing.
        string languageStringCorrected = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(language.ToLowerInvariant());
        PathToElementDataFile = "Data/Description/" + languageStringCorrected;
        PathToElementBriefDataFile = "Data/DescriptionBrief/" + languageStringCorrected;
        PathToElementSummaryFile = "Data/Summary/" + languageStringCorrected;
    }
    ///----------------------------------------------
    ///NEW QUIERIES
    ///
    void PopulateBasicDB()
    {
        // "\n"[0] is the char '\n'. Every line is parsed, including an empty line after a final
        // newline, so each line needs at least 103 comma fields or an index exception is thrown.
        string[] lines = ElementDatabaseTextAsset.text.Split("\n"[0]);

        for (int i = 0; i < lines.Length; i++)
        {
            string[] p = lines[i].Split(","[0]);//p = property
            string symbol = p[2];
            // Failed numeric parses leave 0 rather than throwing; the data is dot-decimal, so it
            // is parsed with the invariant culture.
            int atomicNumber; int.TryParse(p[3], out atomicNumber);
            // TryParse without a culture uses the current culture, which is fine for integers. The
            // weight is parsed with the invariant culture, so "1.008" reads as 1.008 even under a
            // culture that uses a decimal comma.
            float atomicWeight; float.TryParse(p[4], NumberStyles.Float, CultureInfo.InvariantCulture, out atomicWeight);
            string meltingPoint = p[6];

            string boilingPoint = p[7];
            // Most columns stay as raw strings, units and text included, and the getters split or
            // format them later.
            int valence; int.TryParse(p[37], out valence);
            string electronegativity = p[38];
            string electronAffinity = p[39];
            string electronConfiguration = p[58];
            string abundanceInUniverse = p[76];
            string abundanceInSun = p[77];
            string abundanceInMeteorites = p[78];
            string abundanceInEarthCrust = p[79];
            string abundanceInOceans = p[80];
            string abundanceInHumans = p[81];
            string atomicRadius = p[82];
            string covalentRadius = p[83];
            string vanDerWaalsRadius = p[84];
            string crystalStructure = p[85];
            string latinName = p[98];
            string englishName = p[99];

            string phase = p[8];
            string block = p[55];
            string group = p[56];
            string period = p[57];
            string elementColor = p[59];
            string discovery = p[60];
            string electricalType = p[67];
            string electricalConductivity = p[68];
            string resistivity = p[69];
            string superconductingPoint = p[70];
            string magneticType = p[71];
            string halfLife = p[90];
            string lifeTime = p[91];
            string decayMode = p[92];
            string oxidationStates = p[101];

            string criticalPressure = p[13];
            string criticalTemperature = p[14];
            string heatOfFusion = p[15];
            string heatOfVaporization = p[16];
            string heatOfCombustion = p[17];
            string specificHeat = p[18];
            string thermalConductivity = p[21];
            string thermalExpansion = p[22];
            string density = p[23];
            string densityLiquid = p[24];
            string molarVolume = p[25];
            string stableIsotopes = p[102];


            // The key is column 0, not the symbol in column 2. Lookups by symbol therefore work
            // only where the two columns hold the same text, and a repeated column-0 value throws
            // ArgumentException.
            BasicDB.Add(
                p[0], new BasicElementData(

                    symbol, 
                    atomicNumber,
                    atomicWeight,
                    meltingPoint,
                    boilingPoint,
                    valence,
                    electronegativity,
                    electronAffinity,
                    electronConfiguration,
                    abundanceInUniverse,
                    abundanceInSun,
                    abundanceInMeteorites,
                    abundanceInEarthCrust,
                    abundanceInOceans,
                    abundanceInHumans,
                    atomicRadius,
                    covalentRadius,
                    vanDerWaalsRadius,
                    crystalStructure,
                    latinName,
                    englishName,
                    
                    phase,
                    block,
                    group,
                    period,
                    elementColor,
                    discovery,
                    electricalType,
                    electricalConductivity,
                    resistivity,
                    superconductingPoint,
                    magneticType,
                    halfLife,
                    lifeTime,
                    decayMode,
                    oxidationStates,

                    criticalPressure,
                    criticalTemperature,
                    heatOfFusion,
                    heatOfVaporization,
                    heatOfCombustion,
                    specificHeat,
                    thermalConductivity,
                    thermalExpansion,
                    density,
                    densityLiquid,
                    molarVolume,
                    stableIsotopes
				));
        }
    }

    public static List<string> GetListOfElements()
    {
        List<string> LST = new List<string>();
        // Projects the keys of BasicDB, which are the column-0 values of the element table.
        LST = I.BasicDB.Select(kvp => kvp.Key).ToList();
        return LST;
    }

    public static double GetElementPropertyValue(string symbol, ElementProperty ep)
    {
        // Reads the raw string and keeps only the text before the first space, so a value followed
        // by a unit, such as "12.5 unit", gives 12.5. "N/A", or any other first token that does
        // not parse, gives 0.
        string property = GetElementPropertyRaw(symbol, ep);
        string[] tokens = property.Split(' ');
        double returnProperty;
        // The invariant culture matches the dot-decimal data that the ATOMIC_WEIGHT case writes
        // with CultureInfo.InvariantCulture.
        bool valueFound = double.TryParse(tokens[0], NumberStyles.Float, CultureInfo.InvariantCulture, out returnProperty);
        if (valueFound)
        {
            return returnProperty;
        }
        else {
            return 0; 
        }
    }

    public static string GetElementPropertyRaw(string symbol, ElementProperty ep)
    {
        // This is returned when the symbol is absent, and also for any property that has no case
        // in the switch below.
        string returnProperty = "N/A";

        if (I.BasicDB.ContainsKey(symbol))
        {
            switch (ep)
            {
                // For string fields, ToString() returns the same text. The numeric fields (atomic
                // number, valence, weight) are turned into text here.
                case ElementProperty.SYMBOL: returnProperty = I.BasicDB[symbol].Symbol; break;
                case ElementProperty.ATOMIC_NUMBER: returnProperty = I.BasicDB[symbol].AtomicNumber.ToString(); break;
                case ElementProperty.ATOMIC_WEIGHT: returnProperty = I.BasicDB[symbol].AtomicWeight.ToString(CultureInfo.InvariantCulture); break;
                case ElementProperty.MELTING_POINT: returnProperty = I.BasicDB[symbol].MeltingPoint.ToString(); break;
                case ElementProperty.BOILING_POINT: returnProperty = I.BasicDB[symbol].BoilingPoint.ToString(); break;
                case ElementProperty.VALENCE: returnProperty = I.BasicDB[symbol].Valence.ToString(); break;
                case ElementProperty.ELECTRONEGATIVITY: returnProperty = I.BasicDB[symbol].Electronegativity.ToString(); break;
                case ElementProperty.ELECTRON_AFFINITY: returnProperty = I.BasicDB[symbol].ElectronAffinity.ToString(); break;
                case ElementProperty.ELECTRON_CONFIGURATION: returnProperty = I.BasicDB[symbol].ElectronConfiguration; break;
                // The abundance cases append "%" to the stored text, so the result is meant for
                // display rather than for the numeric parse in GetElementPropertyValue.
                case ElementProperty.PERCENTAGE_IN_UNIVERSE: returnProperty = I.BasicDB[symbol].AbundanceInUniverse + "%"; break;
                case ElementProperty.PERCENTAGE_IN_SUN: returnProperty = I.BasicDB[symbol].AbundanceInSun + "%"; break;
                case ElementProperty.PERCENTAGE_IN_METEORITES: returnProperty = I.BasicDB[symbol].AbundanceInMeteorites + "%"; break;
                case ElementProperty.PERCENTAGE_IN_EARTHS_CRUST: returnProperty = I.BasicDB[symbol].AbundanceInEarthCrust + "%"; break;
                case ElementProperty.PERCENTAGE_IN_OCEANS: returnProperty = I.BasicDB[symbol].AbundanceInOceans + "%"; break;
                case ElementProperty.PERCENTAGE_IN_HUMANS: returnProperty = I.BasicDB[symbol].AbundanceInHumans + "%"; break;
                case ElementProperty.ATOMIC_RADIUS: returnProperty = I.BasicDB[symbol].AtomicRadius.ToString(); break;
                case ElementProperty.COVALENT_RADIUS: returnProperty = I.BasicDB[symbol].CovalentRadius.ToString(); break;
                case ElementProperty.VAN_DER_WAALS_RADIUS: returnProperty = I.BasicDB[symbol].VanDerWaalsRadius.ToString(); break;
                case ElementProperty.CRYSTAL_STRUCTURE: returnProperty = I.BasicDB[symbol].CrystalStructure; break;
                case ElementProperty.LATIN_NAME: returnProperty = I.BasicDB[symbol].LatinName; break;
                case ElementProperty.ENGLISH_NAME: returnProperty = I.BasicDB[symbol].EnglishName; break;
                case ElementProperty.PHASE: returnProperty = I.BasicDB[symbol].Phase; break;
                case ElementProperty.BLOCK: returnProperty = I.BasicDB[symbol].Block; break;
                case ElementProperty.GROUP: returnProperty = I.BasicDB[symbol].Group; break;
                case ElementProperty.PERIOD: returnProperty = I.BasicDB[symbol].Period; break;
                case ElementProperty.COLOR: returnProperty = I.BasicDB[symbol].ElementColor; break;
                case ElementProperty.DISCOVERY: returnProperty = I.BasicDB[symbol].Discovery; break;
                case ElementProperty.ELECTRICAL_TYPE: returnProperty = I.BasicDB[symbol].ElectricalType; break;
                case ElementProperty.ELECTRICAL_CONDUCTIVITY: returnProperty = I.BasicDB[symbol].ElectricalConductivity; break;
                case ElementProperty.RESISTIVITY: returnProperty = I.BasicDB[symbol].Resistivity; break;
                case ElementProperty.SUPERCONDUCTING_POINT: returnProperty = I.BasicDB[symbol].SupercondactingPoint; break;
                case ElementProperty.MAGNETIC_TYPE: returnProperty = I.BasicDB[symbol].MagneticType; break;
                case ElementProperty.HALF_LIFE: returnProperty = I.BasicDB[symbol].HalfLife; break;
                case ElementProperty.LIFE_TIME: returnProperty = I.BasicDB[symbol].LifeTime; break;
                case ElementProperty.DECAY_MODE: returnProperty = I.BasicDB[symbol].DecayMode; break;
                case ElementProperty.OXIDATION_STATES: returnProperty = I.BasicDB[symbol].OxidationStates; break;

                case ElementProperty.CRITICAL_PRESSURE: returnProperty = I.BasicDB[symbol].CriticalPressure; break;
                case ElementProperty.CRITICAL_TEMPERATURE: returnProperty = I.BasicDB[symbol].CriticalTemperature; break;
                case ElementProperty.HEAT_OF_FUSION: returnProperty = I.BasicDB[symbol].HeatOfFusion; break;
                case ElementProperty.HEAT_OF_VAPORIZATION: returnProperty = I.BasicDB[symbol].HeatOfVaporization; break;
                case ElementProperty.HEAT_OF_COMBUSTION: returnProperty = I.BasicDB[symbol].HeatOfCombustion; break;
                case ElementProperty.SPECIFIC_HEAT: returnProperty = I.BasicDB[symbol].SpecificHeat; break;
                case ElementProperty.DENSITY: returnProperty = I.BasicDB[symbol].Density; break;
                case ElementProperty.DENSITY_LIQUID: returnProperty = I.BasicDB[symbol].DensityLiquid; break;
                case ElementProperty.THERMAL_EXPANSION: returnProperty = I.BasicDB[symbol].ThermalExpansion; break;
                case ElementProperty.THERMAL_CONDUCTIVITY: returnProperty = I.BasicDB[symbol].ThermalConductivity; break;
                case ElementProperty.MOLAR_VOLUME:  returnProperty = I.BasicDB[symbol].MolarVolume; break;
                case ElementProperty.STABLE_ISOTOPES: returnProperty = I.BasicDB[symbol].StableIsotopes; break;
                default: break;
            }
        }
        else {
            Debug.Log("Does not contain the key; " + symbol + "!" );
        }
        return returnProperty;
    }

    public static string GetElementProperty(string symbol, ElementProperty ep)
    {
        // Unlike GetElementPropertyRaw, this switch covers only the properties up to LATIN_NAME,
        // so every later property returns "N/A". Some of the covered cases also strip the trailing
        // text from the value.
        string returnProperty = "N/A";
        if (I.BasicDB.ContainsKey(symbol))
        {
            switch (ep)
            {
                case ElementProperty.SYMBOL: returnProperty = I.BasicDB[symbol].Symbol; break;
                case ElementProperty.ATOMIC_NUMBER: returnProperty = I.BasicDB[symbol].AtomicNumber.ToString(); break;
                case ElementProperty.ATOMIC_WEIGHT: returnProperty = I.BasicDB[symbol].AtomicWeight.ToString(); break;
                case ElementProperty.MELTING_POINT: returnProperty = I.BasicDB[symbol].MeltingPoint.ToString(); break;
                case ElementProperty.BOILING_POINT: returnProperty = I.BasicDB[symbol].BoilingPoint.ToString(); break;
                case ElementProperty.VALENCE: returnProperty = I.BasicDB[symbol].Valence.ToString(); break;
                case ElementProperty.ELECTRONEGATIVITY: returnProperty = I.BasicDB[symbol].Electronegativity.ToString(); break;
                // The affinity is trimmed and cut at the first space, so "value unit" gives only
                // "value". The ToString result assigned first is replaced by m[0].
                case ElementProperty.ELECTRON_AFFINITY:
                    returnProperty = I.BasicDB[symbol].ElectronAffinity.ToString();
                    string t = I.BasicDB[symbol].ElectronAffinity.Trim();
                    string[] m = t.Split(" "[0]);
                    returnProperty = m[0];
                    break;
                case ElementProperty.ELECTRON_CONFIGURATION: returnProperty = I.BasicDB[symbol].ElectronConfiguration; break;
                case ElementProperty.PERCENTAGE_IN_UNIVERSE:  
                    returnProperty = I.BasicDB[symbol].AbundanceInUniverse;
                    //split
                    string abundance = I.BasicDB[symbol].AbundanceInUniverse;
                    // The text is cut at the first '%', and underscores are then replaced by dots.
                    // Stored text "0_75%" gives "0.75".
                    string[] parts = abundance.Split("%"[0]);
                    returnProperty = parts[0].Replace("_",".");
                    break;
                case ElementProperty.PERCENTAGE_IN_SUN: returnProperty = I.BasicDB[symbol].AbundanceInSun; break;
                case ElementProperty.PERCENTAGE_IN_METEORITES: returnProperty = I.BasicDB[symbol].AbundanceInMeteorites; break;
                case ElementProperty.PERCENTAGE_IN_EARTHS_CRUST: returnProperty = I.BasicDB[symbol].AbundanceInEarthCrust; break;
                case ElementProperty.PERCENTAGE_IN_OCEANS: returnProperty = I.BasicDB[symbol].AbundanceInOceans; break;
                case ElementProperty.PERCENTAGE_IN_HUMANS: returnProperty = I.BasicDB[symbol].AbundanceInHumans; break;
                case ElementProperty.ATOMIC_RADIUS: returnProperty = I.BasicDB[symbol].AtomicRadius.ToString(); break;
                case ElementProperty.COVALENT_RADIUS: 
                    // The radius fields drop everything after the first space, in the same way as
                    // the affinity case. t and m are reused from the affinity case, which is legal
                    // because all switch sections share one scope.
                    t = I.BasicDB[symbol].CovalentRadius.ToString().Trim();
                    m = t.Split(" "[0]);
                    returnProperty = m[0];
                    break;
                case ElementProperty.VAN_DER_WAALS_RADIUS: 
                    t = I.BasicDB[symbol].VanDerWaalsRadius.ToString().Trim();
                    m = t.Split(" "[0]);
                    returnProperty = m[0];
                   break;
                case ElementProperty.CRYSTAL_STRUCTURE: 
                    returnProperty = I.BasicDB[symbol].CrystalStructure;
                    Debug.Log("Property: " + returnProperty);
                    break;
                case ElementProperty.LATIN_NAME: returnProperty = I.BasicDB[symbol].LatinName; break;

                default: break;
            }
        }
        return returnProperty;
    }
    public static string GetCrystalStructureImage(string elementSymbol)
    {
        string imageName = "NA";
        // "N/A" from a missing symbol is mapped to "NA" below. Any crystal name that has no case
        // is returned unchanged after Trim.
        imageName = GetElementProperty(elementSymbol, ElementProperty.CRYSTAL_STRUCTURE).Trim();
        Debug.Log("Image: " + imageName);
        switch (imageName)
        {
            // Each case maps a crystal name with spaces to a hyphenated image name; only "Simple
            // Cubic" keeps its space.
            case "Simple Hexagonal": imageName = "Simple-Hexagonal"; break;
            case "Face Centered Cubic": imageName = "Face-Centered-Cubic"; break;
            case "Base Centered Monoclinic": imageName = "Base-Centered-Monoclinic"; break;
            case "Base Centered Orthorhombic": imageName = "Base-Centered-Orthorhombic"; break;
            case "Centered Tetragonal": imageName = "Centered-Tetragonal"; break;
            case "Face Centered Orthorhombic": imageName = "Face-Centered-Orthorhombic"; break;
            case "Simple Cubic": imageName = "Simple Cubic"; break;
            case "Simple Monoclinic": imageName = "Simple-Monoclinic"; break;
            case "Simple Triclinic": imageName = "Simple-Triclinic"; break;
            case "Simple Trigonal": imageName = "Simple-Trigonal"; break;
            case "Tetrahedral-Packing": imageName = "Tetrahedral-Packing"; break;
            case "N/A": imageName = "NA"; break;
        }
        return imageName;
    }
    ///----------------------------------------------
    ///



    void PopulateSymbolByName()
    {
        // Split on '_', so element names must not contain an underscore. A line without one throws
        // when p[1] is read.
        string[] lines = ElementSymbolByName.text.Split("\n"[0]);

        for (int i = 0; i < lines.Length; i++)
        {
            string[] p = lines[i].Split("_"[0]);//p = property
            string key = p[0];
            string value = p[1];
            SymbolByName.Add(key, value);
        }
    }
    void PopulateSymbolByIndex()
    {
        string[] lines = ElementSymbolByIndex.text.Split("\n"[0]);

        for (int i = 0; i < lines.Length; i++)
        {
            string[] p = lines[i].Split(","[0]);//p = property
            // A failed parse leaves the key 0, so two unparsable lines would collide on key 0 and
            // throw.
            int key; int.TryParse(p[0], out key);
            string value = p[1];
            SymbolByIndex.Add(key, value);
        }

        // The same array variable is reused for the second asset. Here the symbol is the key, and
        // int.TryParse accepts the trailing '\r' that a CRLF line can leave on p[1].
        lines = ElementIndexBySymbol.text.Split("\n"[0]);
        for (int i = 0; i < lines.Length; i++)
        {
            string[] p = lines[i].Split(","[0]);//p = property
            string key = p[0];
            int value; int.TryParse(p[1], out value);
            IndexBySymbol.Add(key, value);
        }
    }

    void PopulateFlashCardsPTEDetails()
    {
        // Each line is "key_text". Only the text before the second underscore survives, because
        // p[2] and later parts are dropped.
        string[] lines = FlashCardPTEDetails.text.Split("\n"[0]);
        for (int i = 0; i < lines.Length; i++)
        {
            string[] p = lines[i].Split("_"[0]);//p = property
            string key = p[0];
            string value = p[1];
            dFlashCardPTEDetails.Add(key, value);
        }
    }
    void PopulateExplanations()
    {
        // The full and the brief explanations use the same "key_text" format but are stored in
        // separate dictionaries.
        string[] lines = ItemExplanations.text.Split("\n"[0]);
        for (int i = 0; i < lines.Length; i++)
        {
            string[] p = lines[i].Split("_"[0]);//p = property
            string key = p[0];
            string value = p[1];
            dItemExplanation.Add(key, value);
        }

        lines = ItemBriefExplanations.text.Split("\n"[0]);
        for (int i = 0; i < lines.Length; i++)
        {
            string[] p = lines[i].Split("_"[0]);//p = property
            string key = p[0];
            string value = p[1];
            dItemBriefExplanation.Add(key, value);
        }
    }

    void PopulatePSEItemExplanations()
    {
        // Each line is "key_text". Text after a second underscore is lost, as in the other
        // underscore-split tables.
        string[] lines = PSEItemExplanations.text.Split("\n"[0]);
        for (int i = 0; i < lines.Length; i++)
        {
            string[] p = lines[i].Split("_"[0]);//p = property
            string key = p[0];
            string value = p[1];
            dPSEItemExplanation.Add(key, value);
        }
    }

    void PopulateElementsNameData(TextAsset ta, Dictionary<string, string> dict)
    {
        // This generic name loader is used for the name table. Values are stored untrimmed, so
        // GetElementName may return a trailing '\r'.
        string[] lines = ta.text.Split("\n"[0]);

        for (int i = 0; i < lines.Length; i++)
        {
            string[] p = lines[i].Split(","[0]);//p = property
            string key = p[0];
            string value = p[1];
            dict.Add(key, value);
        }
    }

    void PopulateBasicDataCollection(TextAsset ta, Dictionary<string, ChemElement> dict)
    {
        string[] lines = ta.text.Split("\n"[0]);

        for (int i = 0; i < lines.Length; i++)
        {
            // Fields after the fourth are ignored. A failed numeric parse stores 0 for index,
            // period or group.
            string[] p = lines[i].Split(","[0]);//p = property

            string symb = p[0];
            int index;int.TryParse(p[1], out index);
            int period;int.TryParse(p[2], out period);
            int group;int.TryParse(p[3], out group);
            dict.Add(symb, new ChemElement(symb, index,period,group));
        }
    }

	void PopulateTypeDataCollection()
	{
		string[] lines = ChemElementsTypeData.text.Split("\n"[0]);
		
		
		for (int i = 0; i < lines.Length; i++)
		{
			// Only the symbol and the type string are read. The type may carry a trailing '\r',
			// which the readers remove with Trim.
			string[] p = lines[i].Split(","[0]);//p = property
			
			//we are taking only string values;
		
			string symb = p[0];
			string type = p[1];			
			ChemElementsType.Add(symb,type);
		}
	}

    void PopulateElementsProperties()
    {
        string[] lines = taChemElementsProperties.text.Split("\n"[0]);

        for (int i = 0; i < lines.Length; i++)
        {
            // A line that contains '*' anywhere is skipped, not just one that starts with it. This
            // lets marked lines, such as a header, sit in the data.
            if (lines[i].Contains("*")) {
                continue;
            }
            string[] p = lines[i].Split(","[0]);//p = property

            string symb = p[0];
            int index;
            int.TryParse(p[1], out index);
            float atomicMass;
            // The float columns use the invariant culture, so a dot is always the decimal
            // separator. A failed parse leaves 0, which GetElementStateColor treats as having no
            // data.
            float.TryParse(p[2], NumberStyles.Float, CultureInfo.InvariantCulture, out atomicMass);
            float electronegativity;
            float.TryParse(p[3], NumberStyles.Float, CultureInfo.InvariantCulture, out electronegativity);
            float atomicRadius;
            float.TryParse(p[4], NumberStyles.Float, CultureInfo.InvariantCulture, out atomicRadius);
            float meltingT;
            float.TryParse(p[5], NumberStyles.Float, CultureInfo.InvariantCulture, out meltingT);
            float boilingT;
            float.TryParse(p[6], NumberStyles.Float, CultureInfo.InvariantCulture, out boilingT);
            int yearOfDiscovery;
            int.TryParse(p[7], out yearOfDiscovery);
            string elementColor = p[8];
            string phase = p[9];
            string crystal = p[10];
            string magnetic = p[11];

            // The constructor takes the twelve fields in file order. A repeated symbol throws
            // ArgumentException.
            dChemElementProperties.Add(symb, new ChemElementProperties(symb, index, atomicMass, electronegativity, atomicRadius, meltingT, boilingT, yearOfDiscovery, elementColor, phase, crystal, magnetic));
        }
    }

    public static Dictionary<string, ChemElement> GetBasicDataCollection()
    {
        // Returns the live dictionary, not a copy, so callers that change it change it for every
        // later lookup.
        return I.ChemElements;
    }

    public static Dictionary<string, ChemElement> GetBasicDataCollectionLA()
    {
        return I.ChemElementsLA;
    }

    public static string GetElementSymbol(string symbol)
    {
        // This looks the symbol up in ChemElements and returns the stored copy; any symbol not
        // found there gives "Unknown".
        string ret = "Unknown";

        if (I.ChemElements.ContainsKey(symbol))
        {
            ret = I.ChemElements[symbol].Symbol;
        }
        return ret;
    }


    public static string GetElementSymbol(int index)
    {
        string elSymbol = "Unknown";

        if (I.SymbolByIndex.ContainsKey(index))
        {
            elSymbol = I.SymbolByIndex[index];
        }
        else
        {
            Debug.Log("Not found!");
        }
        // The result is trimmed to remove a trailing '\r' from the file value. An unknown index
        // gives "Unknown" and writes a log message.
        return elSymbol.Trim();
    }


    public static int GetElementIndex(string symbol)
    {
        int elIndex = 0;
        // The caller's symbol is trimmed before the lookup. An unknown symbol returns 0, which no
        // parsed entry uses unless a line failed to parse.
        string s = symbol.Trim();
        if (I.IndexBySymbol.ContainsKey(s))
        {
            elIndex = I.IndexBySymbol[s];
        }
        else
        {
            Debug.Log("No " + symbol + " found!");
        }
        return elIndex;
    }

    public static string GetSymbolByName(string name)
    {
        string ret = "Unknown";

        if (I.SymbolByName.ContainsKey(name))
        {
            // The value is trimmed before it is returned. The name must match the file text
            // exactly, including case, to be found.
            ret = I.SymbolByName[name].Trim();
        }
        return ret;
    }

    public static string GetElementNameType(string symbol)
    {
        // This fallback text is returned for any symbol that has no type line.
        string type = "Unkonwn";
        if (I.ChemElementsType.ContainsKey(symbol))
        {
            type = I.ChemElementsType[symbol].Trim();
        }
        return type;
    }

    public static Color GetElementColorType(string symbol) {

        // Black is returned both for a missing symbol and for a type string that no case matches.
        Color color = new Color(0,0,0);

        if (I.ChemElementsType.ContainsKey(symbol))
        {
            string type = I.ChemElementsType[symbol].Trim();
            // The type strings must match these literals exactly after Trim. For example,
            // "Transition Metal" gives red and "Non Metal" gives yellow.
            switch (type)
            {
                case "Metalloid": color = NGUITools.ParseColor("ff9999", 0); break;
                case "Noble Gas": color = NGUITools.ParseColor("ff99ff", 0); break;
                case "Alkali Metal": color = NGUITools.ParseColor("33ccff", 0); break;
                case "Alkali Earth Metal": color = NGUITools.ParseColor("ffcc99", 0); break;
                case "Non Metal": color = Color.yellow; break;
                case "Halogen": color = NGUITools.ParseColor("ff6666", 0); break;
                case "Metal": color = NGUITools.ParseColor("ffcccc", 0); break;
                case "Transition Metal": color = Color.red; break;
                case "Unknown": color = Color.white; break;
                case "Lanthanide": color = NGUITools.ParseColor("99ffcc", 0); break;
                case "Actinide": color = NGUITools.ParseColor("33cccc", 0); break;
                default: break;
            }
        }
        return color;
    }


    ///-------------------------------------------------------------
    /// Dictionary GETS; Version 2


    public static float GetElementElectronegativity(string symbol)
    {
        // The version-2 numeric getters return 0 for an unknown symbol, which is the same value a
        // failed parse would have stored.
        float ret = 0;
        if (I.dChemElementProperties.ContainsKey(symbol))
        {
            ret = I.dChemElementProperties[symbol].EN;
        }
        return ret;
    }

    public static float GetElementAtomicMass(string symbol)
    {
        float ret = 0;
        if (I.dChemElementProperties.ContainsKey(symbol))
        {
            ret = I.dChemElementProperties[symbol].AMass;
        }
        return ret;
    }

    public static float GetElementAtomicRadius(string symbol)
    {
        float ret = 0;
        if (I.dChemElementProperties.ContainsKey(symbol))
        {
            ret = I.dChemElementProperties[symbol].ARadius;
        }
        return ret;
    }

    public static string GetElementYearOfDiscovery(string symbol)
    {
        // An unknown symbol, or a year that could not be parsed, gives the string "0".
        int ret = 0;
        if (I.dChemElementProperties.ContainsKey(symbol))
        {
            ret = I.dChemElementProperties[symbol].YearOfDiscovery;
        }
        return ret.ToString();
    }

    public static string GetElementColor(string symbol)
    {
        // The string getters in this block return null for an unknown symbol, so callers must
        // check for null before using the text.
        string color = null;
        if (I.dChemElementProperties.ContainsKey(symbol))
        {
            color = I.dChemElementProperties[symbol].ElementColor;
        }
        return color;
    }

    public static string GetElementPhase(string symbol)
    {
        string phase = null;
        if (I.dChemElementProperties.ContainsKey(symbol))
        {
            phase = I.dChemElementProperties[symbol].Phase;
        }
        return phase;
    }

    public static string GetElementCrystalStructure(string symbol)
    {
        string crystal = null;
        if (I.dChemElementProperties.ContainsKey(symbol))
        {
            crystal = I.dChemElementProperties[symbol].Crystal;
        }
        return crystal;
    }

    public static string GetElementMagneticProperty(string symbol)
    {
        string magnetic = null;
        if (I.dChemElementProperties.ContainsKey(symbol))
        {
            magnetic = I.dChemElementProperties[symbol].Magnetic;
        }
        return magnetic;
    }

    public static float GetElementBoilingTemperature(string symbol)
    {
        float ret = 0;
        if (I.dChemElementProperties.ContainsKey(symbol))
        {
            ret = I.dChemElementProperties[symbol].BoilingT;
        }
        return ret;
    }

    public static float GetElementMeltingTemperature(string symbol)
    {
        float ret = 0;
        if (I.dChemElementProperties.ContainsKey(symbol))
        {
            ret = I.dChemElementProperties[symbol].MeltingT;
        }
        return ret;
    }

    public static Color GetElementStateColor(string symbol) {

        Color returnColor = Color.yellow;
        // The state is decided by comparing the slider temperature with the element's melting and
        // boiling points, in whatever unit the properties file uses.
        float currentTemperature = I.propertySliderControl.CurrentTemperature;

        float elementBoilingTemperature = GetElementBoilingTemperature(symbol);
        float elementMeltingTemperature = GetElementMeltingTemperature(symbol);

        // Example with melting 273 and boiling 373: 300 gives yellow, 400 gives red and 200 gives
        // the parsed colour 565656. A temperature exactly equal to either point matches no branch
        // and keeps the yellow default.
        if (currentTemperature > elementMeltingTemperature && currentTemperature < elementBoilingTemperature)
        {
            returnColor = Color.yellow;

        }
        else if (currentTemperature > elementBoilingTemperature)
        {
            returnColor = Color.red;

        }
        else if (currentTemperature < elementMeltingTemperature)
        {
            returnColor = NGUITools.ParseColor("565656", 0);
        }

        // When both points are 0, because the symbol is unknown or both parses failed, gray
        // overrides whatever branch was taken above.
        if (elementBoilingTemperature == 0 && elementMeltingTemperature == 0)
        {
            returnColor = Color.gray;
        }
        return returnColor;
    }
    ///-------------------------------------------------------------
    /// END Dictionary GETS; Version 2


    public static string GetElementName(string symbol)
    {
        string ret = "Unknown";
        if (I.ChemElementsName.ContainsKey(symbol))
        {
            ret = I.ChemElementsName[symbol];
        }
        return ret;
    }

    public static TextAsset GetSummaryForElement(string elementName)
    {
        // Resources.Load returns null when no asset exists at the path, and that null is passed
        // straight to the caller.
        string path = I.PathToElementSummaryFile + "/" + elementName;
        TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
        return textAsset;
    }

    public static string GetElementData(string elementName)
    {
        string path = I.PathToElementDataFile + "/" + elementName;
        // Here .text is read directly, so the asset for this element and language must exist, or a
        // NullReferenceException is thrown.
        TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
        return textAsset.text;
    }


    public static string GetElementBriefData(string elementName)
    {
        // Logs the current brief-description folder on every call, before the path is built.
        Debug.Log(I.PathToElementBriefDataFile.ToString());
        string path = I.PathToElementBriefDataFile + "/" + elementName;
        TextAsset textAsset = Resources.Load(path, typeof(TextAsset)) as TextAsset;
        return textAsset.text;
    }

    public static string GetItemExplanation(string item)
    {
        // The four explanation getters return "No data" for any key that was not in their asset.
        string ret = "No data";
        if (I.dItemExplanation.ContainsKey(item))
        {
            ret = I.dItemExplanation[item];
        }
        return ret;
    }

    public static string GetItemBriefExplanation(string item)
    {
        string ret = "No data";
        if (I.dItemBriefExplanation.ContainsKey(item))
        {
            ret = I.dItemBriefExplanation[item];
        }
        return ret;
    }


    public static string GetFlashCardPTEDetails(string item)
    {
        string ret = "No data";
        if (I.dFlashCardPTEDetails.ContainsKey(item))
        {
            ret = I.dFlashCardPTEDetails[item];
        }
        return ret;
    }

    public static string GetPSEItemExplanation(string item)
    {
        string ret = "No data";
        if (I.dPSEItemExplanation.ContainsKey(item))
        {
            ret = I.dPSEItemExplanation[item];
        }
        return ret;
    }

    void PrintDataCollection()
    {
        // This is a debug dump of the version-2 properties. Each value is printed through its own
        // ToString.
        foreach (KeyValuePair<string, ChemElementProperties> kvp in dChemElementProperties)
        {
            Debug.Log(kvp.Key + " " + kvp.Value.ToString());
        }
    }

    ///Useful tools!
    ///
    ///


    public static string Format(string format, double value)
    {
        // "S" selects engineering notation, and any digits after it set the significant digits.
        // "S6" gives 6, while "S", "S0" or an unparsable suffix gives 0, which becomes 4. Any
        // other format goes to double.ToString.
        if (format.StartsWith("S"))
        {
            string buff = format.Substring(1);
            int precision;
            int.TryParse(buff, out precision);
            if (precision == 0) precision = 4;
            int sign, exponent;
            double mantissa;
            SplitEngineeringParts(value, out sign, out mantissa, out exponent);
            return ComposeEngrFormat(precision, sign, mantissa, exponent);
        }
        else return value.ToString(format);
    }


    private static void SplitEngineeringParts(double value, out int sign, out double new_value, out int exponent)
    {
        sign = Math.Sign(value);
        value = Math.Abs(value);
        if (value > 0)
        {
            // The exponent is rounded to a multiple of 3: down for values above 1, and up toward
            // zero for values up to 1. For 12300, log10 is 4.09, 4.09/3 floors to 1, and the
            // exponent is 3. For 0.00042, log10 is -3.38, -3.38/3 rounds up to -1, and the
            // exponent is -3.
            if (value > 1) exponent = (int)(Math.Floor(Math.Log10(value) / 3)) * 3;
            else exponent = (int)(Math.Ceiling(Math.Log10(value) / 3)) * 3;
        }
        else exponent = 0;
        // Dividing by 10^exponent gives 12300 → 12.3 and 0.00042 → 0.42. The exponent 0 used for a
        // zero input leaves 0 unchanged.
        new_value = value * Math.Pow(10, -exponent);
        // These two corrections catch log10 rounding at the edges of a range, so the mantissa
        // stays between 0.001 and 1000.
        if (new_value >= 1000.0) { new_value /= 1000.0; exponent += 3; }
        if (new_value <= 0.001 && new_value > 0) { new_value *= 1000.0; exponent -= 3; }
    }


    private static string ComposeEngrFormat(int significant_digits, int sign, double v, int exponent)
    {
        int exp_sign = Math.Sign(exponent);
        exponent = Math.Abs(exponent);
        // Counts the digits before the decimal point (2 for 12.3). For values below 1, (int)
        // truncates a small negative log toward 0, so 0.42 counts as 1 digit.
        int v_digits = v > 0 ? (int)Math.Log10(v) + 1 : 0;
        int digits_after_point = Math.Max(significant_digits - v_digits, 0);
        double rounding = Math.Pow(10.0, -digits_after_point);
        // The count is taken again after adding half a rounding step, because rounding can add a
        // digit. With 4 digits, 999.96 first allows 1 decimal, but 999.96 + 0.05 passes 1000, so 0
        // decimals are used and F0 prints "1000".
        v_digits = v > 0 ? (int)Math.Log10(v + rounding * 0.5) + 1 : 0;
        digits_after_point = Math.Max(significant_digits - v_digits, 0);

        string result;
        string fmt = "0:F";
        if (exponent == 0)
        {
            // With 4 significant digits, 12300 gives "{0:F2}E{1}" → "12.30E3" and 0.00042 gives
            // "0.420E-3". When the exponent is 0, the E part is left out. The decimal separator
            // follows the current culture.
            result = string.Format("{" + fmt + digits_after_point + "}", sign * v);
        }
        else
        {
            result = string.Format("{" + fmt + digits_after_point + "}E{1}", sign * v, exp_sign * exponent);
        }
        return result;
    }
}

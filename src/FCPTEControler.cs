/*
 * Colors a periodic table of sprite tiles by element category. UpdatePTE takes a category name,
 * builds the symbol-to-sprite map on its first call, and maps the name to an elementSet value. The
 * CurrentElementSet setter then redraws through OnElementSetChange and MarkSelectedSet. Each
 * redraw first resets every tile to defaultElementColor with an empty label, then colors the
 * chosen category's tiles magenta and writes their symbols into their labels. The symbol arrays
 * are fixed lists that overlap, so one element can belong to several categories.
 */
using System.Collections.Generic;
using UnityEngine;

public class FCPTEControler : MonoBehaviour {

    /// <summary>
    /// Categories the table can highlight. EMPTY is the enum's zero value and draws nothing.
    /// </summary>
    public enum elementSet
    {
        EMPTY,
        ALKALI_METAL,
        ALKALI_EARTH_METAL,
        CHALCOGENS,
        NON_METALS,
        INERT_GASSES,
        SEMIMETALICS,
        HALOGENS,
        OTHER_METALS,
        TRANSITION_METALS,
        ARTIFICIAL_ELEMENTS,
        RADIOACTIVE_ELEMENTS,
        FERROMAGNETIC_ELEMENTS,
        NOBLE_METALS,
        S_BLOCK,
        P_BLOCK,
        ACTINIDES,
        LANTHANIDES,
        
    }

    /// <summary>
    /// Parent whose PTElement children are the table tiles. Init reads them on the first UpdatePTE
    /// call.
    /// </summary>
    public GameObject PTERoot;
    public Color defaultElementColor;
    /// <summary>
    /// Backing field of CurrentElementSet. Assigning it directly, including in the Inspector,
    /// changes no colors; only the property setter redraws.
    /// </summary>
    public elementSet currentElementSet;
    
    /// <summary>
    /// Maps a tile's GameObject name to the sprite that gets colored, and that name is matched
    /// against the symbols below. It is filled once by Init, and symbols in the arrays that have no
    /// entry here are skipped when marking.
    /// </summary>
    public Dictionary<string, UISprite> elements = new Dictionary<string, UISprite>();
    /// <summary>
    /// Guards Init so the dictionary is filled only once; adding the same names a second time would
    /// throw.
    /// </summary>
    private bool m_Initialized;

    /// <summary>
    /// Symbol lists per category, passed to MarkSelectedSet. Matching against tile names is by
    /// exact, case-sensitive string.
    /// </summary>
    private string[] AlkaliMetals               = { "Li", "Na", "K", "Rb", "Cs", "Fr" };
    private string[] AlkalineEarthMetals        = { "Be", "Mg", "Ca", "Sr", "Ba", "Ra" };
    private string[] Chalcogens                 = { "O", "S", "Se", "Te", "Po", "Uuh" };
    private string[] NonMetals                  = { "H", "C", "N", "O", "P", "Ps", "S", "Se" };
    private string[] InertGases                 = { "He", "Ne", "Ar", "Kr", "Xe", "Rn" };
    private string[] Semimetalics               = { "B", "Si", "Ge", "As", "Sb", "Te", "Po" };
    private string[] Halogens                   = { "F", "Cl", "Br", "I", "At" };
    private string[] OtherMetals                = { "Al", "Ga", "In", "Tl", "Sn", "Pb", "Bi" };
    private string[] TransitionMetals           = {
          "Sc","Ti", "V", "Cr", "Mn", "Fe", "Co", "Ni", "Cu", "Zn", 
          "Y", "Zr", "Nb", "Mo", "Tc", "Ru", "Rh", "Pd", "Ag", "Cd",
          "Hf", "Ta", "W", "Re", "Os", "Ir", "Pt", "Au", "Hg", "Rf",
          "Db", "Sg", "Bh", "Hs", "Mt", "Ds", "Rg", "Cn",        
    };

    private string[] ArtificialElements         = { "Tc", "At", "Fr", "Rf", "Db", "Sg", "Bh", "Hs", "Mt", "Ds", "Rg", "Cn", "Pm", "Np", "Pu", "Am", "Cm", "Bk", "Cf", "Es","Fm","Md","No","Lr"};
    private string[] RadioactiveElements        = { "Tc", "Po", "At", "Rn", "Fr", "Ra", "Rf", "Db", "Sg", "Bh", "Hs", "Mt",  "Ds", "Rg", "Cn", "Pm", "Ac", "Th", "Pa", "U", "Np", "Pu", "Am", "Cm", "Bk", "Cf", "Es", "Fm", "Md", "No", "Lr" };
    private string[] FerromagneticElements      = { "Fe", "Co", "Ni", "Gd", "Tb", "Dy", "Ho", "Er"};
    private string[] NobleMetals                = { "Rh", "Pd", "Ag", "Re", "Os", "Ir", "Pt", "Au", "Hg" };

    private string[] SBlock                     = { "H", "He", "Li", "Na", "K", "Rb", "Cs", "Fr", "Be", "Mg", "Ca", "Sr", "Ba", "Ra"};
    private string[] PBlock                     = { "B", "C", "N", "O", "F", "Ne", "Al", "Si", "P", "S", "Cl", "Ar", "Ga", "Ge", "As", "Se", "Br", "Kr", "In", "Sn", "Sb", "Te", "I", "Xe", "Tl", "Pb", "Bi", "Po", "At", "Rn", "Uut", "Uuq", "Uup", "Uuh", "Uus", "Uuo" };
    private string[] Actinides                  = { "Ac", "Th", "Pa", "U", "Np", "Pu", "Am", "Cm", "Bk", "Cf", "Es", "Fm", "Md", "No", "Lr" };
    private string[] Lanthanides                = { "La", "Ce", "Pr", "Nd", "Pm", "Sm", "Eu", "Gd", "Tb", "Dy", "Ho", "Er", "Tm", "Yb", "Lu" };
    private List<string> Set = new List<string>();

    /// <summary>
    /// Redraws only when the value actually changes. Choosing the category already shown does
    /// nothing, so its colors stay as they were.
    /// </summary>
    public elementSet CurrentElementSet
    {
        get
        {
            return currentElementSet;
        }
        set
        {
            if (currentElementSet != value)
            {
                Debug.Log("set changed!");
                currentElementSet = value;
                OnElementSetChange(currentElementSet);                
            }
        }
    }

    private void Start()
    {
    }

    /// <summary>
    /// Picks the symbol array for the category, and every non-empty case uses magenta. EMPTY only
    /// logs, so the tiles keep whatever colors the last redraw left.
    /// </summary>
    private void OnElementSetChange(elementSet es)
    {
        switch (es)
        {
            case elementSet.EMPTY:
                Debug.Log("Empty set chosen");
                break;
            case elementSet.ALKALI_METAL:
                MarkSelectedSet(Color.magenta, AlkaliMetals);
                break;
            case elementSet.ALKALI_EARTH_METAL:
                MarkSelectedSet(Color.magenta, AlkalineEarthMetals);
                break;
            case elementSet.CHALCOGENS:
                MarkSelectedSet(Color.magenta, Chalcogens);
                break;
            case elementSet.NON_METALS:
                MarkSelectedSet(Color.magenta, NonMetals);
                break;
            case elementSet.INERT_GASSES:
                MarkSelectedSet(Color.magenta, InertGases);
                break;
            case elementSet.SEMIMETALICS:
                MarkSelectedSet(Color.magenta, Semimetalics);
                break;
            case elementSet.HALOGENS:
                MarkSelectedSet(Color.magenta, Halogens);
                break;
            case elementSet.OTHER_METALS:
                MarkSelectedSet(Color.magenta, OtherMetals);
                break;
            case elementSet.TRANSITION_METALS:
                MarkSelectedSet(Color.magenta, TransitionMetals);
                break;
            case elementSet.ARTIFICIAL_ELEMENTS:
                MarkSelectedSet(Color.magenta, ArtificialElements);
                break;
            case elementSet.RADIOACTIVE_ELEMENTS:
                MarkSelectedSet(Color.magenta, RadioactiveElements);
                break;
            case elementSet.FERROMAGNETIC_ELEMENTS:
                MarkSelectedSet(Color.magenta, FerromagneticElements);
                break;
            case elementSet.NOBLE_METALS:
                MarkSelectedSet(Color.magenta, NobleMetals);
                break;
            case elementSet.S_BLOCK:
                MarkSelectedSet(Color.magenta, SBlock);
                break;
            case elementSet.P_BLOCK:
                MarkSelectedSet(Color.magenta, PBlock);
                break;
            case elementSet.ACTINIDES:
                MarkSelectedSet(Color.magenta, Actinides);
                break;
            case elementSet.LANTHANIDES:
                MarkSelectedSet(Color.magenta, Lanthanides);
                break;
        }
    }

    private void MarkSelectedSet(Color c, string[] es)
    {
        SetDefaultColorToAll(defaultElementColor);
        foreach (string s in es)
        {
            if (elements.ContainsKey(s))
            {
                // mark the element
                elements[s].color = c;
                // The label is looked up under the sprite's parent, so each tile's sprite and
                // label must share that parent. GetComponentInChildren returns the first UILabel
                // it finds there.
                elements[s].transform.parent.GetComponentInChildren<UILabel>().text = s;
            }
        }
    }

    /// <summary>
    /// Collects every PTElement under PTERoot, including nested ones, and keys its first child
    /// UISprite by the object's name. Dictionary.Add throws if two tiles share a name.
    /// </summary>
    private void Init()
    {
        PTElement[] allChildren = PTERoot.GetComponentsInChildren<PTElement>();
        
        foreach (PTElement child in allChildren)
        {
            elements.Add(child.name, child.gameObject.GetComponentInChildren<UISprite>());
        }
        // Starts from a blank table before any category is drawn.
        SetDefaultColorToAll(defaultElementColor);
        m_Initialized = true;  
    }

    /// <summary>
    /// Entry point for callers: it turns the display string from a flash card into an elementSet. A
    /// string matching no case leaves the current set and the colors unchanged. Example: "Noble
    /// Metals" sets NOBLE_METALS and, if that differs from the current set, marks Rh, Pd, Ag, Re,
    /// Os, Ir, Pt, Au and Hg.
    /// </summary>
    public void UpdatePTE(string es)
    {
        if (!m_Initialized)
        {
            Init();
        }

        switch (es)
        {
            case "Alkali Metals":
                Debug.Log("Alkali Metals: ");
                CurrentElementSet = elementSet.ALKALI_METAL;                
                break;
            case "Alkaline Earth Metals":
                CurrentElementSet = elementSet.ALKALI_EARTH_METAL;
                break;
            case "Chalcogens":
                CurrentElementSet = elementSet.CHALCOGENS;
                break;
            case "Inert Gases":
                CurrentElementSet = elementSet.INERT_GASSES;
                break;
            case "Semimetalics":
                CurrentElementSet = elementSet.SEMIMETALICS;
                break;
            case "Halogens":
                CurrentElementSet = elementSet.HALOGENS;
                break;
            case "Other Metals":
                CurrentElementSet = elementSet.OTHER_METALS;
                break;
            case "Transition Metals":
                CurrentElementSet = elementSet.TRANSITION_METALS;
                break;
            case "Artificial Elements":
                CurrentElementSet = elementSet.ARTIFICIAL_ELEMENTS;
                break;
            case "Radioactive Elements":
                CurrentElementSet = elementSet.RADIOACTIVE_ELEMENTS;
                break;
            case "Ferromagnetic Elements":
                CurrentElementSet = elementSet.FERROMAGNETIC_ELEMENTS;
                break;
            case "Noble Metals":
                CurrentElementSet = elementSet.NOBLE_METALS;
                break;
            case "S Block":
                CurrentElementSet = elementSet.S_BLOCK;
                break;
            case "P Block":
                CurrentElementSet = elementSet.P_BLOCK;
                break;
            case "Actinides":
                CurrentElementSet = elementSet.ACTINIDES;
                break;
            case "Lanthanides":
                CurrentElementSet = elementSet.LANTHANIDES;
                break;
            
        }                     
    }

    /// <summary>
    /// Sets every mapped tile to color c and clears its label. Init and every redraw both use it.
    /// </summary>
    private void SetDefaultColorToAll(Color c)
    {
        foreach (KeyValuePair<string, UISprite> kvp in elements)
        {
            kvp.Value.color = c;
            kvp.Value.transform.parent.GetComponentInChildren<UILabel>().text = string.Empty;
        }
    }
}

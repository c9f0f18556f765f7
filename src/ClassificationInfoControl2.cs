/*
 * Lets the user step through classification categories with prev and next buttons or the popup
 * list, and colours the element cards of the chosen category. It also shows the selected element's
 * symbol, name, group and atomic number. Awake maps popup item names to indices both ways, Start
 * takes the cards from pseControl and selects the first category, and the Classification setter
 * keeps the popup list's selection in step with the index. MarkCards restores the previously
 * coloured cards before colouring the new set, so only one category is highlighted at a time.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class ClassificationInfoControl2 : MonoBehaviour {
    public UILabel symbol;
    /// <summary>
    /// Hides the inherited name member of the component, so name inside this class means this
    /// label.
    /// </summary>
    public UILabel name;
    public UILabel group;
    public UILabel atomicNumber;

    /// <summary>
    /// Filled from pseControl in Start; until then it is empty and MarkCards matches no cards.
    /// </summary>
    private List<Card> elementCards = new List<Card> ();
    /// <summary>
    /// Cards coloured by the last MarkCards call; ResetMarkedCards restores them before the next
    /// colouring.
    /// </summary>
    private List<Card> markedCards = new List<Card> ();

    /// <summary>
    /// Symbol lists are matched against card object names in MarkCards. A symbol may sit in several
    /// lists, such as O in Chalcogens and NonMetals.
    /// </summary>
    private string[] AlkaliMetals = new string[] { "Li", "Na", "K", "Rb", "Cs", "Fr" };
	private string[] AlkalineEarthMetals = new string[] { "Be", "Mg", "Ca", "Sr", "Ba", "Ra" };
	private string[] Chalcogens = new string[] { "O", "S", "Se", "Te", "Po", "Uuh" };
	private string[] NonMetals = new string[] { "H", "C", "N", "O", "P", "Ps", "S", "Se" };
	private string[] InertGases = new string[] {  "He", "Ne", "Ar", "Kr", "Xe", "Rn" };
	private string[] Semimetalics = new string[] {  "B", "Si", "Ge", "As", "Sb", "Te", "Po" };
	private string[] Halogens = new string[] {  "F", "Cl", "Br", "I", "At" };
	private string[] OtherMetals = new string[] { "Al", "Ga", "In", "Tl", "Sn", "Pb", "Bi" };
	private string[] TransitionMetals = new string[] { "Sc", "Ti", "V", "Cr", "Mn", "Fe", "Co", "Ni", "Cu", "Zn", "Y", "Zr", "Nb", "Mo", "Tc", "Ru", "Rh", "Pd", "Ag", "Cd", "Hf", "Ta", "W", "Re", "Os", "Ir", "Pt", "Au", "Hg", "Rf", "Db", "Sg", "Bh", "Hs", "Mt", "Ds", "Rg", "Cn" };
	private string[] ArtificialElements = new string[] { "Tc", "At", "Fr", "Rf", "Db", "Sg", "Bh", "Hs", "Mt", "Ds", "Rg", "Cn", "Pm", "Np", "Pu", "Am", "Cm", "Bk", "Cf", "Es", "Fm", "Md", "No", "Lr", "Bi", "Po", "Rn", "Uut", "Fl", "Uup", "Lv", "Uus", "Uuo", "Ac", "Th", "Pa", "U", "Ra" };
	private string[] RadioactiveElements = new string[] { "Tc", "Pm", "Po", "At", "Rn", "Fr", "Ra", "Ac", "Th", "Pa", "U", "Np", "Pu", "Am", "Cm", "Bk", "Cf", "Es", "Fm", "Md", "No", "Lr", "Rf", "Db", "Sg", "Bh", "Hs", "Mt", "Ds", "Rg", "Cn", "Uut", "Uuq", "Uup", "Uuh", "Uus", "Uuo" };
	private string[] FerromagneticElements = new string[] { "Fe", "Co", "Ni", "Gd", "Tb", "Dy", "Ho", "Er" };
	private string[] NobleMetals = new string[] { "Rh", "Pd", "Ag", "Re", "Os", "Ir", "Pt", "Au", "Hg" };
	private string[] SBlock = new string[] { "H", "He", "Li", "Na", "K", "Rb", "Cs", "Fr", "Be", "Mg", "Ca", "Sr", "Ba", "Ra" };
	private string[] PBlock = new string[] { "B", "C", "N", "O", "F", "Ne", "Al", "Si", "P", "S", "Cl", "Ar", "Ga", "Ge", "As", "Se", "Br", "Kr", "In", "Sn", "Sb", "Te", "I", "Xe", "Tl", "Pb", "Bi", "Po", "At", "Rn", "Uut", "Uuq", "Uup", "Uuh", "Uus", "Uuo", "Fl", "Lv" };
	private string[] DBlock = new string[] { "Sc", "Ti", "V", "Cr", "Mn", "Fe", "Co", "Ni", "Cu", "Zn", "Y", "Zr", "Nb", "Mo", "Tc", "Ru", "Rh", "Pd", "Ag", "Cd", "Hf", "Ta", "W", "Re", "Os", "Ir", "Pt", "Au", "Hg", "Rf", "Db", "Sg", "Bh", "Hs", "Mt", "Ds", "Rg", "Cn" };
	private string[] FBlock = new string[] { "Ac", "Th", "Pa", "U", "Np", "Pu", "Am", "Cm", "Bk", "Cf", "Es", "Fm", "Md", "No", "Lr", "La", "Ce", "Pr", "Nd", "Pm", "Sm", "Eu", "Gd", "Tb", "Dy", "Ho", "Er", "Tm", "Yb", "Lu" };
	private string[] Actinides = new string[] { "Ac", "Th", "Pa", "U", "Np", "Pu", "Am", "Cm", "Bk", "Cf", "Es", "Fm", "Md", "No", "Lr" };
	private string[] Lanthanides = new string[] { "La", "Ce", "Pr", "Nd", "Pm", "Sm", "Eu", "Gd", "Tb", "Dy", "Ho", "Er", "Tm", "Yb", "Lu" };

    private int _classification;
    /// <summary>
    /// Index into itemsName; setting it pushes the matching item name to the popup list. A value
    /// outside 0 to item count minus one throws KeyNotFoundException in the setter, after the
    /// backing field has already been changed.
    /// </summary>
    public int Classification
    {
        get
        {
            return _classification;
        }

        set
        {
            _classification = value;
            OnClassificationChange(itemsName[Classification].ItemName);
        }
    }

    /// <summary>
    /// Both maps are built once in Awake from the popup list's items: index to item, and item name
    /// back to index.
    /// </summary>
    private Dictionary<int, Item> itemsName = new Dictionary<int, Item>();
    private Dictionary<string, int> itemsIndex = new Dictionary<string, int>();

    public PSEControl pseControl;
    public GameObject PrevButton;
    public GameObject NextButton;
    public UIPopupList classificationPopUpList;
    public class Item
    {
        public int ID;
        public string ItemName;
        public Item(int id, string itemName)
        {
            ID = id;
            ItemName = itemName;
        }
    }

    
    private void OnEnable()
    {
        // Subscribes on each enable and OnDisable removes the same handlers, so repeated enabling
        // does not stack them.
        UIEventListener.Get(PrevButton).onClick += OnPrevButtonClick;
        UIEventListener.Get(NextButton).onClick += OnNextButtonClick;
        Messenger<string>.AddListener("UpdateInfo", OnInfoUpdate);
    }

    private void OnDisable()
    {
        // Unity objects compare as false once destroyed, so unsubscribing is skipped for a button
        // that no longer exists, for example during scene teardown.
        if(PrevButton)
        {
            UIEventListener.Get(PrevButton).onClick -= OnPrevButtonClick;
        }
        if(NextButton)
        {
            UIEventListener.Get(NextButton).onClick -= OnNextButtonClick;
        }
        Messenger<string>.RemoveListener("UpdateInfo", OnInfoUpdate);
    }

    private void Awake()
    {
        // Runs before Start, so both maps are ready when Start selects index 0. A repeated item
        // name makes Dictionary.Add throw ArgumentException.
        string[] items = classificationPopUpList.items.ToArray();
        for (int i = 0; i < items.Length; i++)
        {
            itemsName.Add(i, new Item(i, items[i]));
            itemsIndex.Add(items[i], i);
        }
    }
    
    private void OnInfoUpdate(string elementSymbol)
    {
        // Handler for the "UpdateInfo" message; it fills the labels for the given element symbol
        // and leaves card colours alone.
        symbol.text = elementSymbol;
        name.text = ChemDB.GetElementName(elementSymbol);
        group.text = ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.GROUP);
        atomicNumber.text = ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.ATOMIC_NUMBER);
    }

    

	// Use this for initialization
	void Start()
    {
        elementCards = pseControl.GetElementCards();

        // Index 0 selects the first popup item; with an empty item list this lookup throws
        // KeyNotFoundException.
        Classification = itemsName[0].ID;
	}

    private void OnPrevButtonClick(GameObject go)
    {
        // Stops at the first item instead of wrapping, so at index 0 a click does nothing.
        if(Classification <= 0)
        {
            return;
        }

        Classification--;
    }

    private void OnNextButtonClick(GameObject go)
    {
        // Stops at the last item: with five items, index 4 is the upper limit.
        if (Classification >= itemsName.Count - 1)
        {
            return;
        }

        Classification++;
    }

    /// <summary>
    /// Takes a popup item name, stores its index and colours its category. The name must be a key
    /// of itemsIndex, or the lookup throws.
    /// </summary>
    private void OnSelectionChange(string selection)
    {
        Classification = itemsIndex[selection];
        switch(selection)
        {
            case "Alkali Metals":
                MarkCards(AlkaliMetals, ChemDB.GetElementColorType(AlkaliMetals[0]));
                break;
            case "Alkali Earth Metals":
                MarkCards(AlkalineEarthMetals, ChemDB.GetElementColorType(AlkalineEarthMetals[0]));
                break;
            case "Chalcogens":
                MarkCards(Chalcogens, ChemDB.GetElementColorType(Chalcogens[0]));
                break;
            case "Nonmetals":
                MarkCards(NonMetals, ChemDB.GetElementColorType(NonMetals[0]));
                break;
            case "Inert Gases":
                MarkCards(InertGases, ChemDB.GetElementColorType(InertGases[0]));
                break;
            case "Semimetalics":
                MarkCards(Semimetalics, ChemDB.GetElementColorType(Semimetalics[0]));
                break;
            case "Halogens":
                MarkCards(Halogens, ChemDB.GetElementColorType(Halogens[0]));
                break;
            case "Other Metals":
                MarkCards(OtherMetals, ChemDB.GetElementColorType(OtherMetals[0]));
                break;
            case "Transition Metals":
                MarkCards(TransitionMetals, ChemDB.GetElementColorType(TransitionMetals[0]));
                break;
            case "Artificial":
                MarkCards(ArtificialElements, Color.yellow);
                break;
            case "Radioactive":
                MarkCards(RadioactiveElements, Color.red);
                break;
            case "Ferromagnetic":
                MarkCards(FerromagneticElements, Color.cyan);
                break;
            case "Noble Metals":
                MarkCards(NobleMetals, Color.blue);
                break;
            case "S-Block":
                MarkCards(SBlock, Color.blue);
                break;
            case "P-Block":
                MarkCards(PBlock, Color.blue);
                break;
            case "D-Block":
                MarkCards(DBlock, Color.blue);
                break;
            case "F-Block":
                MarkCards(FBlock, Color.blue);
                break;
            case "Actinides":
                MarkCards(Actinides, ChemDB.GetElementColorType(Actinides[0]));
                break;
            case "Lanthanides":
                MarkCards(Lanthanides, ChemDB.GetElementColorType(Lanthanides[0]));
                break;
        }
    }

    private void MarkCards(string[] elements, Color c)
    {
        // Restores the earlier category's cards first, so colours from two categories never mix.
        ResetMarkedCards();

        List<string> elementList = elements.ToList();
        // A card matches when its GameObject name equals a symbol in the list; symbols with no
        // matching card are skipped.
        List<Card> matchingCards = elementCards.Where((Card card) => {
            return elementList.Any((string name) =>
            {
                return name == card.transform.name;
            });
        }).ToList();

        foreach(Card card in matchingCards)
        {
            card.ClassificationCard.GetComponent<ClassificationCardControl>().UpdateBackground(c);
        }

        // Replaces the list rather than adding to it, so the next reset touches only this
        // category's cards.
        markedCards = matchingCards;
    }

    private void ResetMarkedCards()
    {
        if(markedCards.Count > 0)
        {
            foreach(Card card in markedCards)
            {
                card.ClassificationCard.GetComponent<ClassificationCardControl>().ResetBackgroundColor();
            }
        }
    }

    private void OnClassificationChange(string selection)
    {
        // Assigning the popup selection keeps the shown item in step with Classification after
        // button clicks.
        classificationPopUpList.selection = selection;
    }
}

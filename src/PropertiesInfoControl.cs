/*
 * Lets the user step through element properties with prev and next buttons or the popup list. It
 * shows the chosen property's value for the current element next to its symbol, name, group and
 * atomic number. Awake indexes the popup items both ways, and Start initialises the properties
 * card of every element card and selects the first property. The Property setter writes the item
 * name back to the popup list and refreshes the labels.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class PropertiesInfoControl : MonoBehaviour {
    public UILabel symbol;
    public UILabel name;
    public UILabel group;
    public UILabel atomicNumber;
    public UILabel propertyValue;
 

    private List<Card> elementCards = new List<Card>();
    private List<PropertiesCardControl> propertiesCards = new List<PropertiesCardControl> ();

    private int _property;
    /// <summary>
    /// Index into propertyItemsName; setting it updates the popup selection and reruns OnInfoUpdate
    /// for PSEControl.CurrentElement. An index with no item throws KeyNotFoundException after the
    /// field has been stored.
    /// </summary>
    public int Property
    {
        get
        {
            return _property;
        }

        set
        {
            _property = value;
            OnPropertyChange(propertyItemsName[_property].PropertyItemName);
        }
    }

    public PSEControl pseControl;
    public GameObject PrevButton;
    public GameObject NextButton;
    public UIPopupList propertiesPopUpList;
    public class PropertyItem
    {
        public int ID;
        public string PropertyItemName;
        public PropertyItem(int id, string propertyItemName)
        {
            ID = id;
            PropertyItemName = propertyItemName;
        }
    }

    private void OnEnable()
    {
        UIEventListener.Get(PrevButton).onClick += OnPrevButtonClick;
        UIEventListener.Get(NextButton).onClick += OnNextButtonClick;
        Messenger<string>.AddListener("UpdateInfo", OnInfoUpdate);
    }

    private void OnDisable()
    {
        UIEventListener.Get(PrevButton).onClick -= OnPrevButtonClick;
        UIEventListener.Get(NextButton).onClick -= OnNextButtonClick;
        Messenger<string>.RemoveListener("UpdateInfo", OnInfoUpdate);
    }

    private Dictionary<int, PropertyItem> propertyItemsName = new Dictionary<int, PropertyItem>();
    private Dictionary<string, int> propertyItemsIndex = new Dictionary<string, int>();

    private void Awake()
    {
        // Runs before OnEnable and Start, so OnInfoUpdate can look up the current Property name. A
        // repeated item name makes Add throw.
        string[] propertyItems = propertiesPopUpList.items.ToArray();
        for (int i = 0; i < propertyItems.Length; i++)
        {
            propertyItemsName.Add(i, new PropertyItem(i, propertyItems[i]));
            propertyItemsIndex.Add(propertyItems[i], i);
        }
    }
    
    private void OnInfoUpdate(string elementSymbol)
    {
        symbol.text = elementSymbol;
        name.text = ChemDB.GetElementName(elementSymbol);
        group.text = ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.GROUP);
        atomicNumber.text = ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.ATOMIC_NUMBER);
        // Case labels must match popup item names exactly; an unmatched name leaves propertyValue
        // showing its previous text.
        switch (propertyItemsName[Property].PropertyItemName) {
            case "Atomic Weight":
            propertyValue.text = ChemDB.GetElementAtomicMass(elementSymbol).ToString();
            break;
            case "Electronegativity":
            propertyValue.text = ChemDB.GetElementElectronegativity(elementSymbol).ToString();
            break;
            case "Electron Affinity":
            propertyValue.text = ChemDB.GetElementProperty(elementSymbol, ElementProperty.ELECTRON_AFFINITY);
            break;
            case "Covalent Radius":
            propertyValue.text = ChemDB.GetElementProperty(elementSymbol, ElementProperty.COVALENT_RADIUS);
            break;
            case "Van der Waals":
            propertyValue.text = ChemDB.GetElementProperty(elementSymbol, ElementProperty.VAN_DER_WAALS_RADIUS).ToString();
            break;
            case "Atomic Radius":
            propertyValue.text = ChemDB.GetElementAtomicRadius(elementSymbol).ToString();
            break;
            case "Melting Point":
            propertyValue.text = ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.MELTING_POINT);
            break;
            case "Boiling Point":
            propertyValue.text = ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.BOILING_POINT);
            break;
        }
    }

	// Use this for initialization
	void Start()
    {
        // Every card must carry a PropertiesCardControl on its PropertiesCard object, and each one
        // is initialised before the first property is selected.
        elementCards = pseControl.GetElementCards();
        foreach(Card card in elementCards)
        {
            propertiesCards.Add(card.PropertiesCard.GetComponent<PropertiesCardControl>());
        }
        foreach(PropertiesCardControl card in propertiesCards)
        {
            card.Init();
        }
        Property = propertyItemsName[0].ID;
	}

    private void OnPrevButtonClick(GameObject go)
    {
        // Clamps at the first and last item instead of wrapping.
        if(Property <= 0)
        {
            return;
        }

        Property--;
    }

    private void OnNextButtonClick(GameObject go)
    {
        if (Property >= propertyItemsName.Count - 1)
        {
            return;
        }

        Property++;
    }

    /// <summary>
    /// Pushes the property name to every collected card. Only OnSelectionChange calls this, so Prev
    /// and Next change the index and popup without calling it.
    /// </summary>
    private void SetProperty(string p)
    {
        foreach(PropertiesCardControl card in propertiesCards)
        {
            card.SetProperty(p);
        }
    }

    private void OnSelectionChange(string selection)
    {
        // The index is set before the cards are told, so the labels refresh through
        // OnPropertyChange first; a name outside propertyItemsIndex throws.
        Property = propertyItemsIndex[selection];
        SetProperty(selection);
    }

    private void OnPropertyChange(string selection)
    {
        propertiesPopUpList.selection = selection;
        OnInfoUpdate(PSEControl.CurrentElement);
    }

}

/*
 * Drives a two-sided element flash card that turns with a TweenRotation. A flip hides the side now
 * showing and plays ROT forward from the front or in reverse from the back. OnRotationFinished
 * then shows the other side, switches activeSide and fills it, so until the rotation ends
 * activeSide names the side being left. The front shows the current symbol, while BackSide is one
 * of five back panels chosen by the preset, each filled from ChemDB. New symbols arrive through
 * the "UpdateFlashCard" message while the component is enabled.
 */
using System;
using UnityEngine;

public class FlashCardsControl : MonoBehaviour {
    public enum ActiveSide
    {
        FRONT,
        BACK
    }

    /// <summary>
    /// Side showing before a flip completes. Only OnRotationFinished changes it.
    /// </summary>
    public ActiveSide activeSide;

    public GameObject FrontSide;
    public UILabel frontLabel;

    /// <summary>
    /// Panel that OnRotationFinished activates and that the hide calls deactivate. OnPresetChange
    /// points it at one of the five panels below.
    /// </summary>
    public GameObject BackSide;

    public GameObject DefaultBackSide;    
    public GameObject SymbolGroup;
    public UILabel englishName;
    public UILabel latinName;
    public UILabel electronConfig;
    public UILabel atomicNumber;
    public UILabel atomicGroup;
    public UILabel symbol;
    public UILabel elementType;
    public UISprite elementTypeColor;
    public UILabel elementOxidationStates;

    public GameObject LatinNamesBackSide;
    public UILabel LNlatinName;
    public UILabel LNEnglishName;
    public UILabel LNsymbol;


    public GameObject EnglishNamesBackSide;  
    public UILabel ENLatinName;
    public UILabel ENEnglishName;
    public UILabel ENsymbol;

    public GameObject ElementTypeBackSide;
    public UILabel ElementType;
    public UISprite ElementTypeColor;
    public UILabel ETEnglishName;
    public UILabel ETESymbol;

    public GameObject OxidationStatesBackSide;
    public UILabel OxidationStatesLabel;
    public UILabel OxidationStatesSymbolLabel;

    public TweenRotation ROT;
    /// <summary>
    /// Symbol shown on the card. Start and OnFlashCardUpdate write this field directly rather than
    /// through the property.
    /// </summary>
    public string currentElement;

    /// <summary>
    /// The setter only logs through UpdateFlashCard, so assigning here updates no label.
    /// </summary>
    public string CurrentElement
    {
        get
        {
            return currentElement;
        }
        set
        {
            if (currentElement != value)
            {
                currentElement = value;
                UpdateFlashCard();
            }
        }
    }

    /// <summary>
    /// Selects which back panel RefreshBack fills. Until it is set it is null, and RefreshBack then
    /// fills nothing.
    /// </summary>
    public string Preset
    {
        get;
        set;
    }

    void OnEnable()
    {
        Messenger<string>.AddListener("UpdateFlashCard", OnFlashCardUpdate);
    }

    void OnDisable()
    {
        Messenger<string>.RemoveListener("UpdateFlashCard", OnFlashCardUpdate);

        Reset();
    }

    /// <summary>
    /// Hides the back. If the back is showing, it hides the front too and plays the rotation in
    /// reverse, so the card ends up on the front again; a front that shows stays shown.
    /// </summary>
    void Reset()
    {
        NGUITools.SetActive(this.BackSide, false);

        if (activeSide == ActiveSide.BACK)
        {
            NGUITools.SetActive(this.FrontSide, false);
            Flip();
        }
        
    }

	/// <summary>
	/// Click handlers are added here once, since Start runs once, and a click on any of the five
	/// back panels flips the card back. The first symbol shown is H.
	/// </summary>
	void Start () 
    {
        UIEventListener.Get(FrontSide).onClick += OnFrontSideClick;
        UIEventListener.Get(DefaultBackSide).onClick += OnBackSideClick;
        UIEventListener.Get(LatinNamesBackSide).onClick += OnBackSideClick;
        UIEventListener.Get(EnglishNamesBackSide).onClick += OnBackSideClick;
        UIEventListener.Get(ElementTypeBackSide).onClick += OnBackSideClick;
        UIEventListener.Get(OxidationStatesBackSide).onClick += OnBackSideClick;
        

        this.currentElement = "H";
        RefreshFront();
	}

    /// <summary>
    /// If the symbol is the one already shown, the card flips from whichever side is up. A new
    /// symbol is stored first; from the back the card turns home and the front label is refreshed
    /// when the turn ends, while on the front the label is rewritten at once without turning.
    /// </summary>
    private void OnFlashCardUpdate(string elementName)
    {
        if (currentElement == elementName)
        {
            if (activeSide == ActiveSide.BACK)
            {
                NGUITools.SetActive(this.BackSide, false);
                Flip();
            }
            else
            {
                NGUITools.SetActive(this.FrontSide, false);
                Flip();
            }            
        }
        else
        {
            currentElement = elementName;
            if (activeSide == ActiveSide.BACK)
            {
                NGUITools.SetActive(this.BackSide, false);
                Flip();
            }
            else
            {
                RefreshFront();                
            }            
        }
    }

    private void UpdateFlashCard()
    {
        Debug.Log("Update Flash Card!");        
    }

    /// <summary>
    /// Forward rotation turns the card from front to back, and reverse turns it home. activeSide is
    /// not changed here.
    /// </summary>
    public void Flip()
    {
        if (activeSide == ActiveSide.FRONT)
        {
            ROT.Play(true);
        }
        else if (activeSide == ActiveSide.BACK)
        {
            ROT.Play(false);
        }
    }

    /// <summary>
    /// Preset strings must match exactly. Any other value leaves the back panel as it was last
    /// filled.
    /// </summary>
    private void RefreshBack()
    {
        switch (this.Preset)
        {
            case "Default":
                Debug.Log("Preset: " + Preset);
                UpdateDefaultBackSide();
                
                break;
            case "Latin Names":
                Debug.Log("Preset: " + Preset);
                UpdateLatinNamesBackSide();               
                break;

            case "English Names":
                Debug.Log("Preset: " + Preset);
                UpdateEnglishNamesBackSide();
                break;

            case "Element Type":
                Debug.Log("Preset: " + Preset);
                UpdateElementTypeBackSide();
                break;
            case "Oxidation States":
                Debug.Log("Preset: " + Preset);
                UpdateOxidationStatesBackSide();
                break;
        }        
    }

    private void RefreshFront()
    {
        this.frontLabel.text = currentElement;
    }

    // Click Actions
    private void OnFrontSideClick(GameObject go)
    {
        // Hides the front before turning. BackSide is shown only once the rotation ends.
        NGUITools.SetActive(this.FrontSide, false);
        Flip();
                       
    }

    private void OnBackSideClick(GameObject go)
    {   
        BackSideClick();
    }

    private void BackSideClick()
    {
        NGUITools.SetActive(this.BackSide, false);
        Flip();
    }

    /// <summary>
    /// Finishes a flip by showing the side turned to, recording it and filling it. Example: from
    /// FRONT, BackSide is activated, activeSide becomes BACK and RefreshBack fills it for the
    /// current symbol.
    /// </summary>
    void OnRotationFinished()
    {
        if (this.activeSide == ActiveSide.FRONT)
        {
            NGUITools.SetActive(this.BackSide, true);                        
            activeSide = ActiveSide.BACK;
            RefreshBack();
        }
        else if (this.activeSide == ActiveSide.BACK)
        {
            NGUITools.SetActive(this.FrontSide, true);            
            activeSide = ActiveSide.FRONT;
            RefreshFront();
        }
    }

    /// <summary>
    /// Turns the card home first, while BackSide still names the old panel, so that panel is the
    /// one hidden. An unknown selection keeps the old BackSide, although Preset still changes.
    /// </summary>
    private void OnPresetChange(string selection)
    {
        if (this.activeSide == ActiveSide.BACK)
        {
            BackSideClick();
        }

        this.Preset = selection;
        switch (this.Preset)
        {
            case "Default":
                this.BackSide = this.DefaultBackSide;
                break;
            case "Latin Names":
                this.BackSide = this.LatinNamesBackSide;
                break;
            case "English Names":
                this.BackSide = this.EnglishNamesBackSide;
                break;
            case "Element Type":
                this.BackSide = this.ElementTypeBackSide;
                break;
            case "Oxidation States":
                this.BackSide = this.OxidationStatesBackSide;
                break;            
        }
        
        
    }

    private void UpdateOxidationStatesBackSide()
    {
        OxidationStatesSymbolLabel.text = currentElement;
        string oxidationStates = ChemDB.GetElementPropertyRaw(currentElement, ElementProperty.OXIDATION_STATES);
        // Oxidation states are stored as one '|'-separated string, and each state becomes a line.
        // Example: "+1|-1" shows as "+1\n-1\n", with a trailing newline.
        string[] oxStates = oxidationStates.Split("|"[0]);
        string orderedList = string.Empty;
        foreach (string item in oxStates)
        {
            orderedList += item + "\n";
        }
        OxidationStatesLabel.text = orderedList;                
    }

    private void UpdateDefaultBackSide()    
    {
        char[] theChars = currentElement.ToCharArray();
        Debug.Log("length: " + theChars.Length);
        // Shifts the symbol group left by 25 units per character and keeps y and z. Example: "H"
        // moves to x = -25, "He" to -50 and "Uuh" to -75.
        Vector3 newPos = new Vector3(-theChars.Length * 25, SymbolGroup.transform.localPosition.y, SymbolGroup.transform.localPosition.z);
        SymbolGroup.transform.localPosition = newPos;

        
        englishName.text = ChemDB.GetElementPropertyRaw(currentElement, ElementProperty.ENGLISH_NAME);
        latinName.text = ChemDB.GetElementPropertyRaw(currentElement, ElementProperty.LATIN_NAME);
        electronConfig.text = ChemDB.GetElementPropertyRaw(currentElement, ElementProperty.ELECTRON_CONFIGURATION);
        atomicNumber.text = ChemDB.GetElementPropertyRaw(currentElement, ElementProperty.ATOMIC_NUMBER);
        atomicGroup.text = ChemDB.GetElementPropertyRaw(currentElement, ElementProperty.GROUP);        
        elementType.text = ChemDB.GetElementNameType(currentElement);
        elementTypeColor.color = ChemDB.GetElementColorType(currentElement);
        // Same '|'-to-newline formatting as UpdateOxidationStatesBackSide.
        string oxidationStates = ChemDB.GetElementPropertyRaw(currentElement, ElementProperty.OXIDATION_STATES);
        string[] oxStates = oxidationStates.Split("|"[0]);
        string orderedList = string.Empty;
        foreach (string item in oxStates)
        {
            orderedList += item + "\n";
        }
        elementOxidationStates.text = orderedList;
        symbol.text = currentElement;
    }

    private void UpdateLatinNamesBackSide()
    {
        LNsymbol.text = currentElement;
        LNlatinName.text = ChemDB.GetElementPropertyRaw(currentElement, ElementProperty.LATIN_NAME);
    }

    private void UpdateEnglishNamesBackSide()
    {
        ENsymbol.text = currentElement;
        ENEnglishName.text = ChemDB.GetElementPropertyRaw(currentElement, ElementProperty.ENGLISH_NAME);
    }

    private void UpdateElementTypeBackSide()
    {
        ETEnglishName.text = ChemDB.GetElementPropertyRaw(currentElement, ElementProperty.ENGLISH_NAME);        
        ETESymbol.text = currentElement;
        ElementType.text = ChemDB.GetElementNameType(currentElement);
        ElementTypeColor.color = ChemDB.GetElementColorType(currentElement);
    }
}

/*
 * Drives a flash card about periodic-table groups with the same flip cycle as the element card.
 * The visible side is hidden and ROT plays, then OnRotationFinished shows, records and fills the
 * other side. Here currentElement holds a group name such as "Alkali Metals". The "Location in
 * PTE" back hands that name to FCPTEControler.UpdatePTE to color the table, and the "Details" back
 * shows text from ChemDB.
 */
using System;
using UnityEngine;

public class FlashCardsPTEControl : MonoBehaviour {

    public enum ActiveSide
    {
        FRONT,
        BACK
    }

    public ActiveSide activeSide;

    public GameObject FrontSide;
    public UILabel frontLabel;

    public GameObject BackSide;

    public GameObject DefaultBackSide;
    public UILabel groupLabel;

    public GameObject DetailsBackSide;
    public UILabel detailsLabel;

    public TweenRotation ROT;
    public string currentElement;
    public FCPTEControler fcpteControl;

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

    public string Preset
    {
        get;
        set;
    }

    /// <summary>
    /// Handlers are added on each enable and removed on disable, so each is held once. Reset then
    /// runs on every enable.
    /// </summary>
    void OnEnable()
    {
        UIEventListener.Get(FrontSide).onClick += OnFrontSideClick;
        UIEventListener.Get(DefaultBackSide).onClick += OnBackSideClick;
        UIEventListener.Get(DetailsBackSide).onClick += OnBackSideClick;

        Messenger<string>.AddListener("UpdateFlashCard", OnFlashCardUpdate);

        Reset();
    }

    void OnDisable()
    {
        UIEventListener.Get(FrontSide).onClick -= OnFrontSideClick;
        UIEventListener.Get(DefaultBackSide).onClick -= OnBackSideClick;
        UIEventListener.Get(DetailsBackSide).onClick -= OnBackSideClick;

        Messenger<string>.RemoveListener("UpdateFlashCard", OnFlashCardUpdate);
    }

    /// <summary>
    /// Hides both sides. If the card was left on the back, the reverse rotation runs and
    /// OnRotationFinished shows the front again.
    /// </summary>
    void Reset()
    {
        NGUITools.SetActive(this.BackSide, false);
        NGUITools.SetActive(this.FrontSide, false);

        if (activeSide == ActiveSide.BACK)
        {
            Flip();
        }

    }

    void Start()
    {                
        // This start value must match a case in UpdatePTE's switch for the table to light up when
        // the back is shown.
        this.currentElement = "Alkali Metals";
        RefreshFront();        
    }

    /// <summary>
    /// Follows the same rules as the element card. An equal name flips the card; a new name is
    /// stored and shown on the front, either at once or, from the back, after the turn home.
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
    /// Preset is null until it is set, and then no back panel is filled.
    /// </summary>
    private void RefreshBack()
    {
        switch (this.Preset)
        {
            case "Location in PTE":
                Debug.Log("Preset: " + Preset);
                UpdateDefaultBackSide();

                break;
            case "Details":
                Debug.Log("Preset: " + Preset);
                UpdateDetailsBackSide();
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
    /// Turns the card home first so the old BackSide is the one hidden, then points BackSide at the
    /// chosen panel.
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
            case "Location in PTE":
                this.BackSide = this.DefaultBackSide;
                break;
            case "Details":
                this.BackSide = this.DetailsBackSide;
                break;            
        }


    }
    
    private void UpdateDefaultBackSide()
    {
        // UpdatePTE only redraws when the group differs from the one already marked.
        fcpteControl.UpdatePTE(this.currentElement);
        groupLabel.text = currentElement;
    }

    private void UpdateDetailsBackSide()
    {
        Debug.Log("Update Details Back Side");
        // The details text stores line breaks as the two characters backslash and n, and they are
        // turned into real newlines here. Example: stored text with a backslash-n between two
        // words shows them on two lines.
        detailsLabel.text = ChemDB.GetFlashCardPTEDetails(currentElement).Replace("\\n","\n");
    }    
}

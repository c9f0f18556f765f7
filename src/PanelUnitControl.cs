/*
 * One row of the conversion table: unit symbol, "name, symbol" label, converted value and an
 * expandable description. Its from and to buttons broadcast "OnFromUnitSelection" or
 * "OnToUnitSelection" with this row's symbol and recolor the row. Static references keep one
 * highlighted from row and one highlighted to row across all rows. Clicking the row types the
 * UnitDB description in over several frames, or clears it if it is already expanded.
 */
using UnityEngine;
using System.Collections;

public class PanelUnitControl : MonoBehaviour
{
    private bool IsExpanded { get; set; }
    public UITable table;
    public string unit;
    public UILabel unitName;
    public UILabel unitValue;
    public UILabel unitDescription;
    public UISprite background;
    /// <summary>
    /// These are shared by every row, so selecting a unit on one row resets the highlight of the
    /// row chosen before.
    /// </summary>
    public static UISprite currentToBackground;
    public static UISprite currentFromBackground;

    public Color defaultBackgroundColor;
    public Color defaultFromColor;
    public Color defaultToColor;
    public GameObject SetFromUnitButton;
    public GameObject SetToUnitButton;

    void Awake()
    {
        IsExpanded = false;
    }
    // Use this for initialization
    void Start()
    {
        // Overwrites any table set in the inspector with the nearest UITable above this row.
        table = NGUITools.FindInParents<UITable>(gameObject);
    }

    private void OnEnable()
    {
        UIEventListener.Get(SetFromUnitButton).onClick += SetFromUnit;
        UIEventListener.Get(SetToUnitButton).onClick += SetToUnit;
    }

    private void OnDisable()
    {
        if (SetFromUnitButton)
        {
            // Removing a handler that is not attached does nothing in C#, so repeating this in
            // OnDestroy after OnDisable is harmless.
            UIEventListener.Get(SetFromUnitButton).onClick -= SetFromUnit;
        }
        if (SetToUnitButton)
        {
            UIEventListener.Get(SetToUnitButton).onClick -= SetToUnit;
        }
    }

    private void OnDestroy()
    {
        if (SetFromUnitButton)
        {
            UIEventListener.Get(SetFromUnitButton).onClick -= SetFromUnit;
        }
        if (SetToUnitButton)
        {
            UIEventListener.Get(SetToUnitButton).onClick -= SetToUnit;
        }
    }

    public void Init(string unitSymbol, string label, string value)
    {
        unit = unitSymbol;
        unitName.text = label;
        unitValue.text = value;
    }

    public string GetUnitName()
    {
        return unitName.text;
    }

    public void SetValue(string val)
    {
        unitValue.text = val;
    }

    public string GetUnit()
    {
        return unit;
    }

    private void SetFromUnit(GameObject go)
    {
        Messenger<string>.Broadcast("OnFromUnitSelection", unit);
        // The previously highlighted sprite may belong to a row destroyed on a family change. A
        // destroyed Unity object tests false, so it is skipped.
        if(currentFromBackground)
        {
            currentFromBackground.color = defaultBackgroundColor;
        }
        background.color = defaultFromColor;
        currentFromBackground = background;
    }

    private void ResetBackgroundColor()
    {
    }

    private void SetToUnit(GameObject go)
    {
        Messenger<string>.Broadcast("OnToUnitSelection", unit);
        if (currentToBackground)
        {
            currentToBackground.color = defaultBackgroundColor;
        }
        background.color = defaultToColor;
        currentToBackground = background;
    }

    private void OnClick()
    {
        Debug.Log("Clicked!");
        // Collapsing clears the description and refits the click collider to the smaller row
        // before the table re-lays out.
        if (IsExpanded)
        {
            unitDescription.text = string.Empty;
            IsExpanded = false;
            NGUITools.AddWidgetCollider(gameObject);
            table.Reposition();
        }
        else
        {
            // Text is added over frames by AddText; IsExpanded turns true only when it is done, so
            // a click during the typing stops the run and types the text again from the start.
            StopAllCoroutines();
            unitDescription.text = string.Empty;
            StartCoroutine(AddText("\n\n" + UnitDB.GetUnitDescription(unit) + "\n"));
        }
    }

    /// <summary>
    /// Appends the text piece by piece and repositions the table at each pause so the layout
    /// follows the growing text. The first pause comes after 62 pieces and later ones every 61,
    /// because index resets to 0 and is then incremented.
    /// </summary>
    IEnumerator AddText(string text)
    {
        string[]  stringArray = text.ToStringArray();
        int index = 0;
        foreach (string s in stringArray)
        {
            unitDescription.text += s;
            if (index > 60)
            {
                table.Reposition();
                index = 0;
                yield return null;
            }
            index++;
        }
        table.Reposition();
        IsExpanded = true;
        NGUITools.AddWidgetCollider(gameObject);
    }
}

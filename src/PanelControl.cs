/*
 * Fills the display table with one row per unit symbol of the current family. Each row shows the
 * typed value converted into that unit. Rows are rebuilt from scratch at Start and on every family
 * change, whether it arrives as the event or the "UpdateFamilyUnits" message. Row values are
 * recomputed whenever DisplayControl reports a new value or a new from unit. Large or small
 * results are rewritten from E notation into a "mantissa x 10" form with bracketed exponent
 * characters.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

public class PanelControl : MonoBehaviour {

	// List Container
	public GameObject ItemContainer;

	// list Item Prefab
	public GameObject UnitItemPrefab;

	public ConvertorControl conversionControlService;
	public DisplayControl displayControl;
	public UITable displayPanelTable;
    // UnitLst
    List<PanelUnitControl> UnitList = new List<PanelUnitControl>();

    #region UnityRegion
    void Awake()
	{
		
	}

	void Start ()
	{
        InitializeUnits();
	}

    void OnEnable()
    {
        DisplayControl.OnFromDisplayChange += OnUpdate;
        DisplayControl.OnFromUnitChange += OnUnitChange;
        conversionControlService.OnFamilyUnitChange += OnUnitFamilyChange;
        Messenger.AddListener("UpdateFamilyUnits", OnFamilyUnitsUpdate);
        Messenger.AddListener("RepositionDisplayPanelTable", OnDisplayPanelTableReposition);
    }

    void OnDisable()
    {
        DisplayControl.OnFromDisplayChange -= OnUpdate;
        DisplayControl.OnFromUnitChange -= OnUnitChange;
        conversionControlService.OnFamilyUnitChange -= OnUnitFamilyChange;
        Messenger.RemoveListener("UpdateFamilyUnits", OnFamilyUnitsUpdate);
        Messenger.RemoveListener("RepositionDisplayPanelTable", OnDisplayPanelTableReposition);
    }
    #endregion UnityRegion

    #region CALLBACK

    private void OnDisplayPanelTableReposition()
    {
        displayPanelTable.Reposition();
    }

    private void OnFamilyUnitsUpdate()
    {
        InitializeUnits();
    }

    /// <summary>
    /// Requires GetUnitNames to have at least as many entries as GetUnitSymbols, because names are
    /// read by the same index.
    /// </summary>
    private void InitializeUnits()
    {
        Debug.Log("Clean up!");
        // Old rows are destroyed and UnitList is cleared.
        CleanUp();

        string[] unitSymbols = conversionControlService.GetUnitSymbols();
        string[] unitNames = conversionControlService.GetUnitNames();
        for (int i = 0; i < unitSymbols.Length; i++)
        {
            GameObject itemObject = NGUITools.AddChild(ItemContainer, UnitItemPrefab);
            PanelUnitControl item = itemObject.GetComponent<PanelUnitControl>();

            // "0.0" is a placeholder. OnUpdate at the end of this method replaces it with real
            // values.
            item.Init(unitSymbols[i],unitNames[i].ToLower() + ", " + unitSymbols[i], "0.0");
            UnitList.Add(item);
        }
        ItemContainer.GetComponent<UITable>().Reposition();

        OnUpdate(displayControl.FromDisplayValue, displayControl.GetFromUnit());

    }

    private void OnUpdate(string val, string fromUnit)
    {
        double fromVal;
        // Nothing changes when the value does not parse or there are no rows, so rows keep their
        // previous text.
        if (double.TryParse(val, NumberStyles.Float, CultureInfo.InvariantCulture, out fromVal) && UnitList.Count > 0)
        {

            foreach (PanelUnitControl item in UnitList)
            {
                double toVal = conversionControlService.Convert(fromVal, fromUnit, item.GetUnit());
                string stringVal = ChemDB.Format("S2", toVal);

                // The formatted text is split at 'E'. A "-" piece of the exponent becomes {-}, and
                // any other piece p becomes [p]. For a mantissa of 1.5 and exponent pieces -, 0,
                // 5, the row shows "1.5 x 10{-}[0][5]".
                if (stringVal.Contains("E"))
                {
                    string[] data = stringVal.Split("E"[0]);
                    string[] chars = data[1].ToStringArray();
                    List<string> charsList = new List<string>();

                    foreach (string c in chars)
                    {
                        if (c.Equals("-"))
                        {
                            charsList.Add("{-}");
                        }
                        else
                        {
                            charsList.Add("["+c+"]");
                        }
                    }
                    string newData = string.Join(string.Empty, charsList.ToArray());
                    stringVal = data[0] + " x 10" + newData;
                }
                
                
                
                // Rows already destroyed by Unity test false and are skipped.
                if (item)
                {
                    item.SetValue(stringVal);
                }
            }
        }
    }

    private void OnUnitFamilyChange()
    {
        Debug.Log("OnUnitFamilyChange");
        InitializeUnits();
    }

    private IEnumerator LateInitialize()
    {
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        InitializeUnits();
    }
    private void OnUnitChange(string val, string fromUnit)
    {
		OnUpdate(val, fromUnit);
    }
    
    #endregion CALLBACKK

    /// <summary>
    /// Only removes the rows. Nothing rebuilds them until the next initialization.
    /// </summary>
    public void Refresh()
    {
        CleanUp();
    }

    private void CleanUp()
    {
        // Rows that are already destroyed are skipped. The table is repositioned even when no rows
        // existed.
        if (UnitList.Count > 0)
        {
            foreach (PanelUnitControl item in UnitList)
            {
                if (item)
                {
                    NGUITools.Destroy(item.gameObject);
                }
            }
            UnitList.Clear();
        }
        ItemContainer.GetComponent<UITable>().Reposition();
    }
}

using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Info panel for the mass mode: builds an expression label from the sequence of selected elements.
/// </summary>
public class MassInfoControl : MonoBehaviour {
    public UILabel symbol;
    public UILabel name;
    public UILabel group;
    public UILabel atomicNumber;
    public UILabel calculatedMass;
    public UILabel expressionLabel;

    private Dictionary<string, int> calcElements = new Dictionary<string, int>();

    /// <summary>
    /// Last symbol appended, used to tell a repeated selection from a new one.
    /// </summary>
    private string prevElement = string.Empty;
    /// <summary>
    /// How many times in a row prevElement was selected, and the expression before its count marker.
    /// </summary>
    private int count;
    private string expressionBeforeCount;
    public string Expression
    {
        get
        {
            return expressionLabel.text;
        }

        // Each assignment adds to the expression and never clears it.
        set
        {
            // Selecting the same element again puts its count in a marker ("{2}", then "{3}")
            // rather than the symbol again.
            if (prevElement == value)
            {
                count++;
                expressionLabel.text = expressionBeforeCount + "{" + count + "}";
            }
            else
            {
                expressionLabel.text += value;
                prevElement = value;
                count = 1;
                expressionBeforeCount = expressionLabel.text;
            }
            // Runs after every append so the result follows the expression.
            CalculateMass();
        }
    }
    

	private void OnEnable()
    {
        Messenger<string>.AddListener("UpdateInfo", OnInfoUpdate);
        PSEControl.onElementSelection += HandleExpression;
    }

    private void OnDisable()
    {
        Messenger<string>.RemoveListener("UpdateInfo", OnInfoUpdate);
        PSEControl.onElementSelection -= HandleExpression;
    }

    private void Awake()
    {
    }

    private void OnInfoUpdate(string elementSymbol)
    {
        symbol.text = elementSymbol;
        name.text = ChemDB.GetElementName(elementSymbol);
        group.text = ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.GROUP);
        atomicNumber.text = ChemDB.GetElementPropertyRaw(elementSymbol, ElementProperty.ATOMIC_NUMBER);
    }

    /// <summary>
    /// Called for each element selection made on the table while this panel is enabled.
    /// </summary>
    void HandleExpression(string element)
    {
        Debug.Log("HandleExpression!");
        Expression = element;
    }

    

    private void CalculateMass()
    {
        Debug.Log("Calculate mass");
    }


	// Use this for initialization
	void Start()
    {
	
	}

}

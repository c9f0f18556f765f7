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
    public string Expression
    {
        get
        {
            return expressionLabel.text;
        }

        // Each assignment appends to the label and never replaces it.
        set
        {
            // Selecting the same element twice in a row appends "{2}" rather than the symbol
            // again.
            if (prevElement == value)
            {
                expressionLabel.text += "{2}";
            }
            else
            {
                expressionLabel.text += value;
                prevElement = value;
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

/*
 * Holds the screen panels that the states toggle, and runs a state machine that starts in
 * MCSelection. A "FlashCardSelect" message switches to the periodic-table or chemical-elements
 * state, and the back button returns to selection.
 */
using UnityEngine;

public class MainControl : MonoBehaviour {
    public GameObject SelectionDialog;
	public GameObject FCPeriodicTableSelector;
    public GameObject FCPeriodicTableCard;
	public GameObject FCPeriodicTableCardBackSide;
    public GameObject FCChemicalElementsSelector;
    public GameObject FCChemicalElementsCard;
	public GameObject FCChemicalElementsCardBackSide;
	public GameObject BackToMainMenuButton;

	/// <summary>
	/// Created in Start. Each state reads the panels through its context.
	/// </summary>
	private SKStateMachine<MainControl> _machine;

    void OnEnable()
    {
        Messenger<string>.AddListener("FlashCardSelect", OnFlashCardSelect);
    }

    void OnDisable()
    {
        Messenger<string>.RemoveListener("FlashCardSelect", OnFlashCardSelect);
    }
    

    void Start () 
    {

        _machine = new SKStateMachine<MainControl>(this, new MCSelection());
        
		UIEventListener.Get(BackToMainMenuButton).onClick += OnBackToMainMenu;
	}

	private void OnBackToMainMenu(GameObject go)
	{
		_machine.changeState<MCSelection>();
	}

    /// <summary>
    /// Names must match exactly. "General Chemistry" only logs, and any other name leaves the state
    /// unchanged.
    /// </summary>
    private void OnFlashCardSelect(string flashCardType)
    {
        switch (flashCardType)
        {
            case "Periodic Table":
                _machine.changeState<MCPeriodicTable>();
                
                break;
            case "Chemical Elements":
                _machine.changeState<MCChemicalElements>();
                
                break;
            case "General Chemistry":                
                Debug.Log("General Chemistry Flash Cards Selected!");
                
                break;
        }
        
    }
}

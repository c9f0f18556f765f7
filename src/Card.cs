/*
 * Holds the parts of one element card and switches which child view is visible through a state
 * machine that uses the StateCard classes. Each of those states turns its view on in begin and
 * records it as VisibleCard, and most turn it off again in end. Awake records the background size
 * and hides the element-state, classification and properties views. Start creates the machine in
 * the default state. It also turns the Lu and Lr cards under PSEPanel into faded AC and LA
 * placeholders that stop taking clicks. The view controls read blank and the symbol text from
 * here.
 */
using UnityEngine;


public class Card : MonoBehaviour 
{
	public UIButtonScale    uiButtonScale;
	public UIButton			uiButton;
	public UISprite			background;
	public UISprite			color;
	public UILabel			symbol;
	public UILabel			index;
	public GameObject		DefaultCard;
	public GameObject		ElementState;
	public GameObject		VisibleCard;
	public GameObject		ClassificationCard;
    public GameObject 		PropertiesCard;
	
	SKStateMachine<Card> _machine;
	public float Width {get;set;}
	public float Height {get;set;}
    public bool blank;

    private void Awake()
    {
        // Width and Height come from the background's local scale.
        Width = background.transform.localScale.x;
        Height = background.transform.localScale.y;
        NGUITools.SetActive(ElementState, false);
        NGUITools.SetActive(ClassificationCard, false);
        NGUITools.SetActive(PropertiesCard, false);
        
    }
	// Use this for initialization
	void Start () 
    {
		// init the state machine with a starting state
		_machine = new SKStateMachine<Card>( this, new StateCardDefault() );

        // The new names are the "AC" and "LA" that the card controls test for. Disabling the
        // collider and button stops the slot from taking clicks.
        if(gameObject.name == "Lu" && gameObject.transform.parent.gameObject.name == "PSEPanel")
        {
            gameObject.name = "LA";
            background.alpha = 0f;
            gameObject.GetComponent<Collider>().enabled = false;
            gameObject.GetComponent<UIButton>().enabled = false;
        } else if (gameObject.name == "Lr" && gameObject.transform.parent.gameObject.name == "PSEPanel")
        {
            gameObject.name = "AC";
            background.alpha = 0f;
            gameObject.GetComponent<Collider>().enabled = false;
            gameObject.GetComponent<UIButton>().enabled = false;
        }
	}

    public void MakeBlank()
    {
        blank = true;
    }

    public void SetBlank(GameObject go)
    {
        // The parent test is on this card's parent, not on go's, and only go's name changes.
        if (go.name == "Lu" && gameObject.transform.parent.gameObject.name == "PSEPanel")
        {
            go.name = "LA";
        } else if (go.name == "Lr" && gameObject.transform.parent.gameObject.name == "PSEPanel")
        {
            go.name = "AC";
        }
    }

	// Used to store the card that it's shown in the PSEPanel
    public void StoreVisibleCard(GameObject card)
    {
        VisibleCard = card;
    }
	

	public void ChangeState( PSEState state )
	{
		// A PSEState with no case here leaves the current state unchanged.
		switch ( state ) {
		case PSEState.DEFAULT:
			_machine.changeState<StateCardDefault>();
			break;
		case PSEState.NOT_VISIBLE:
			_machine.changeState<StateCardInvisible>();
			break;
		case PSEState.ELEMENT_STATE:
			_machine.changeState<StateCardElementState>();
			break;
		case PSEState.CLASSIFICATION:
			_machine.changeState<StateCardClassification>();
			break;
		case PSEState.PROPERTIES:
            _machine.changeState<StateCardProperties>();
			break;
		}
	}

	public string GetSymbol()
	{
		// The card controls pass this label text to ChemDB as the element key.
		return symbol.text;
	}

    public string GetIndex()
    {
        Debug.Log("from card[index] : " + index.text);
        return index.text;
    }

    public void SetBackground()
    {
    }
}

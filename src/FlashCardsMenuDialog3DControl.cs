/*
 * Shows and hides a menu panel by rotating it with ROT, and can load the "menu" scene. A click on
 * the menu button activates the panel and plays forward from HIDDEN, or plays in reverse from
 * VISIBLE. The cancel and main-menu buttons always play in reverse.
 */
using UnityEngine;

public class FlashCardsMenuDialog3DControl : MonoBehaviour {

    public enum MenuDialogState
    {
        HIDDEN,
        VISIBLE
    }

    public MenuDialogState state;
    public GameObject MenuDialogUI;
    public GameObject menuButton;
    public GameObject cancelButton;
    public GameObject goToMainMenuButton;
    public TweenRotation ROT;
    /// <summary>
    /// Set by the main-menu button and checked after each tween.
    /// </summary>
    private bool goToMainMenu;
    
    void OnEnable()
    {        
        // Added on every enable and removed on disable, so each handler is held once.
        UIEventListener.Get(menuButton).onClick           += OnClick;
        UIEventListener.Get(cancelButton).onClick         += OnCancelClick;
        UIEventListener.Get(goToMainMenuButton).onClick  += OnMainMenu;
    }

    void OnDisable()
    {
        UIEventListener.Get(menuButton).onClick           -= OnClick;
        UIEventListener.Get(cancelButton).onClick         -= OnCancelClick;
        UIEventListener.Get(goToMainMenuButton).onClick  -= OnMainMenu;
    }

	void Start () {
	
	}

    void OnMainMenu(GameObject go)
    {
        goToMainMenu = true;
        ROT.Play(false);
    }

    void OnCancelClick(GameObject go)
    {
        ROT.Play(false);
    }

    void OnClick(GameObject go)
    {
        Debug.Log("Clicked!");
        if (state == MenuDialogState.HIDDEN)
        {            
            NGUITools.SetActive(this.MenuDialogUI, true);
            ROT.Play(true);
        }
        else if (state == MenuDialogState.VISIBLE)
        {
            ROT.Play(false);
        }
    }

    /// <summary>
    /// Changes state only after the tween ends, and deactivates the panel on the way to HIDDEN. If
    /// the main-menu button set goToMainMenu, the scene named "menu" is loaded after the tween
    /// finishes, whichever way it ran.
    /// </summary>
    void OnTweenFinished()
    {
        if (state == MenuDialogState.HIDDEN)
        {
            state = MenuDialogState.VISIBLE;          
        }
        else if (state == MenuDialogState.VISIBLE)
        {
            state = MenuDialogState.HIDDEN;
            NGUITools.SetActive(this.MenuDialogUI, false);
        }

        if (goToMainMenu)
        {
            Debug.Log("go to main menu");
            Application.LoadLevel("menu");
        }
        
    }
}

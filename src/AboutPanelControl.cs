/*
 * Shows and hides the about panel with a scale tween, and switches its tabs through a state
 * machine. Opening and closing come from messenger broadcasts and from the close button. OnEnable
 * indexes the tab panels by object name and the tab buttons by the part of their name after '$'.
 * isVisible flips as soon as a toggle starts, and the tween then plays forward or backward.
 * OnTweenFinished reads that flag to either deactivate the UI or pick which tab state to show.
 * Other panels can close this one by broadcasting "ResetAboutPanel".
 */
using UnityEngine;
using System.Collections.Generic;
using CoreGameKit;

public class AboutPanelControl : MonoBehaviour
{
    public GameObject CloseButton; 
    public bool isVisible;

    public Dictionary<string, GameObject> TabPanel = new Dictionary<string, GameObject>();
    public Dictionary<string, GameObject> TabButton = new Dictionary<string, GameObject>();


    public TweenScale ts;
    public GameObject AboutPanelUI; 
    public GameObject TabPanelsContainer; 
    public GameObject TabButtonsContainer; 
    public bool arePanelsInitialized;
    public GameObject[] panelTabs; 
    public GameObject[] panelButtons;

    /// <summary>
    /// Drives which tab is shown; it is created in Start, so tab clicks and tween completion need
    /// Start to have run first.
    /// </summary>
    SKStateMachine<AboutPanelControl> _machine; 

    // Version data
    public UILabel aboutDataText;


        
    void OnEnable()
    {
        Messenger.AddListener("ToggleAboutPanel", OnToggleAboutPanel);
        Messenger.AddListener("ResetAboutPanel", OnResetAboutPanel);
        UIEventListener.Get(CloseButton).onClick += OnCloseButtonClick;


        foreach (GameObject panel in panelTabs)
        {
           // Assigning through the indexer overwrites an existing key, so enabling again or having
           // two panels with the same name does not throw.
           TabPanel[panel.name] = panel; 
        }

        foreach (GameObject button in panelButtons)
        {
           // The tab key is the text after the first '$', for example "Tab$Help" gives "Help". A
           // button name without '$' makes GetTabName throw.
           TabButton[GetTabName(button.name)] = button; 
            UIEventListener.Get(button).onClick += OnTabButtonClick;
        }
    }        



    void OnDisable()
    {
        Messenger.RemoveListener("ToggleAboutPanel", OnToggleAboutPanel);
        Messenger.RemoveListener("ResetAboutPanel", OnResetAboutPanel);
        // Skips unsubscribing when the button object is unassigned or already destroyed during
        // teardown.
        if(CloseButton)
        {
            UIEventListener.Get(CloseButton).onClick -= OnCloseButtonClick;
        }
        foreach (GameObject button in panelButtons)
        {
            if(button)
            {
                UIEventListener.Get(button).onClick -= OnTabButtonClick;
            }
        }
    }

    // Use this for initialization
    void Start()
    {
        _machine = new SKStateMachine<AboutPanelControl>(this, new AboutPanelIdleState());
    
        // Appends the build name and ID to the label's existing text once, in Start.
        aboutDataText.text = aboutDataText.text + "\n\nBuild: " + GAME.GameBuild + "[" + GAME.BuildID + "]";  

    }


    void OnCloseButtonClick(GameObject go)
    {
        Debug.Log("Close Button Clicked: " + go.name);
        OnToggleAboutPanel();
    }

    public void HideAllPanels()
    {
        foreach (KeyValuePair<string, GameObject> kvp in TabPanel)
        {
            Debug.Log("kvp.Value: " + kvp.Value.ToString());
            NGUITools.SetActive(kvp.Value, false); 
          
        }    
    }

    void OnToggleAboutPanel()
    {
        if(!isVisible)
        {
            // Tells the help and element panels to reset before this panel opens, so they are not
            // shown together.
            Messenger.Broadcast("ResetHelp");
            Messenger.Broadcast("ResetElementPanel");
            isVisible = true; 
            // The UI is activated before the tween plays, and every tab panel is hidden so the tab
            // state picked in OnTweenFinished can show one.
            NGUITools.SetActive(AboutPanelUI, true); 
            HideAllPanels();
            ts.Play(true);
        }
        else
        {           
            isVisible = false; 
            ts.Play(false);
        }
    }

    void OnTweenFinished()
    {
        // The machine goes to idle first on both open and close. On open it then either returns to
        // the previous state or falls back to the Help tab.
        _machine.changeState<AboutPanelIdleState>();
        if (!isVisible)
        {
            // Closing
            NGUITools.SetActive(AboutPanelUI, false);
            isVisible = false; 
        }
        else
        {
           if(_machine.previousState != null)
           {
               _machine.popState();
           }
           else
           {
               // If no previous state attained
               _machine.changeState<AboutPanelHelpState>();      
           }
        }
    }

    void OnResetAboutPanel()
    {
        // Only an open panel is closed; a closed panel is left alone rather than toggled open.
        if (isVisible)
        {
            isVisible = false; 
            ts.Play(false);
        }
    }

    string GetTabName(string s)
    {
        // "$"[0] is the '$' character. Only the second segment is returned, so "A$Help$x" gives
        // "Help".
        string[] split = s.Split("$"[0]);
        return split[1];    
    }

    void OnTabButtonClick(GameObject go)
    {
        Debug.Log("Tab button clicked: " + go.name + " | real name: " + GetTabName(go.name));

        // Tab keys other than "Help" and "Contact" leave the state unchanged.
        switch(GetTabName(go.name))
        {
            case "Help":
                _machine.changeState<AboutPanelHelpState>();      
            break;
            case "Contact":
                _machine.changeState<AboutPanelContactState>();
            break;
        }
    }
}

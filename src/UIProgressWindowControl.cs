using UnityEngine;

/// <summary>
/// Logs panel visibility broadcasts and loads the LevelToLoad scene when any panel reports it is
/// fully visible. LevelToLoad must therefore be set before that message arrives.
/// </summary>
public class UIProgressWindowControl : MonoBehaviour
{

    public string LevelToLoad{ get; set; }

    void OnEnable()
    {
        Messenger<string>.AddListener("PanelFullyInvisible", OnPanelFullyInvisible);
        Messenger<string>.AddListener("PanelFullyVisible", OnPanelFullyVisible);		
    }

    void OnDisable()
    {
        Messenger<string>.RemoveListener("PanelFullyInvisible", OnPanelFullyInvisible);
        Messenger<string>.RemoveListener("PanelFullyVisible", OnPanelFullyVisible);		
    }

    void Start()
    {

    }

    void OnPanelFullyInvisible(string panel)
    {
        Debug.Log("Panel invisible: " + panel);
    }

    void OnPanelFullyVisible(string panel)
    {
        Debug.Log("Panel visible: " + panel);
        Application.LoadLevel(LevelToLoad);            
    }
}

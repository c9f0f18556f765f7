using UnityEngine;

/// <summary>
/// Toggles the menu panel by moving it up or down 10 units and springing it to the new spot.
/// </summary>
public class OptionsMenuControl : MonoBehaviour
{
	public GameObject ToggleMenuButton;
	
	public GameObject MenuPanel;
	
	bool mVisible = false;
	
	void OnEnable ()
	{
		if (ToggleMenuButton) {
			UIEventListener.Get (ToggleMenuButton).onClick += OnToggle;	
		}		
	}
	
	void OnDisable ()
	{
		if (ToggleMenuButton) {
			UIEventListener.Get (ToggleMenuButton).onClick -= OnToggle;	
		}
	}

	// Use this for initialization
	void Start ()
	{
	
	}
	
	void OnToggle (GameObject go)
	{
		// The flip happens before the move, so the first click (true) moves the panel up.
		mVisible = !mVisible;
        
        Debug.Log("Pos:" + MenuPanel.transform.localPosition.ToString());
        
        var position = MenuPanel.transform.localPosition;
        if (mVisible) {
            // Each toggle targets 10 units from where the panel is now, so up then down returns it
            // to its start.
            position.y += 10f;
        } else {
            position.y -= 10f;
        }
        
        Debug.Log("Pos:" + position.ToString());

		// The panel springs to that target with strength 5.
		SpringPanel.Begin (MenuPanel, position, 5f);
	}
}

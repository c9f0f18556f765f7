/*
 * Routes clicks on the data menu buttons to DataUIControl.ChangeTab and recolours the matching
 * button on request. Each button's tab key is the part of its GameObject name after '$'.
 */
using UnityEngine;

public class DataUIMenuControl : MonoBehaviour {

	public DataUIControl dataUIControl;
	public GameObject[] MenuButtons;

	void OnEnable() {
		// Runs on every enable; OnDisable removes the handlers again.
		foreach(GameObject go in MenuButtons) {
			UIEventListener.Get(go).onClick += OnMenuButtonClick;
			UIEventListener.Get(go).onHover += OnMenuButtonHover;
		}
    }

	void OnDisable() {
		foreach(GameObject go in MenuButtons) {
			UIEventListener.Get(go).onClick -= OnMenuButtonClick;
			UIEventListener.Get(go).onHover -= OnMenuButtonHover;
		}
	}

	void Start () {
		dataUIControl.GetComponent<DataUIControl> ();	
	}
		
	private void OnMenuButtonClick(GameObject go) {
		if(GetButtonName(go.name) != null) {
			dataUIControl.ChangeTab(GetButtonName(go.name));
		}
	}

	private void OnMenuButtonHover(GameObject go, bool isOver) {
	}

	public void ActivateButton(string buttonName, bool active) {

		// Every button whose key equals buttonName is recoloured: white when active, black
		// otherwise.
		foreach(GameObject go in MenuButtons) {
			if(string.Equals(buttonName, GetButtonName(go.name))) {
				Debug.Log("WE have a match:  getButtonName: " + GetButtonName(go.name) + " name: " + buttonName);
				if(active) {
					go.GetComponentInChildren<UISprite>().color = Color.white;
				}
				else {
					go.GetComponentInChildren<UISprite>().color = Color.black;
				}
			}
		}
	}		

	/// <summary>
	/// For example "1$SEARCH" gives "SEARCH"; a name without '$' makes tokens[1] throw.
	/// </summary>
	private string GetButtonName(string name) {
		string[] tokens = name.Split('$');
		return tokens[1].Trim();
	}
}

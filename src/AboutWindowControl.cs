/*
 * Shows the window panel when this object is clicked and hides it when the close button is
 * clicked, each through UIWindow with a logging callback.
 */
using UnityEngine;

public class AboutWindowControl : MonoBehaviour {

	public GameObject CloseButton;

	public UIPanel windowPanel;
	
	
	void OnEnable () {
		UIEventListener.Get(CloseButton).onClick += OnCloseButtonClick;
	}
	
	void OnDisable () {
		// Skips detaching if the close button no longer exists.
		if(CloseButton)
			UIEventListener.Get(CloseButton).onClick -= OnCloseButtonClick;
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCloseButtonClick(GameObject go) {
		UIWindow.HideSimple( windowPanel,
            () => { 
		        Debug.Log("Window hidden");
	    	}
	    );
	}

void OnClick() {
		UIWindow.ShowSimple( windowPanel,
            () => { 
		        Debug.Log("Window shown");
	    	}
	    );
}
}

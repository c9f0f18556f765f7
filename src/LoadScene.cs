using UnityEngine;

public class LoadScene : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	}

	public string sceneToLoad;
	
	/// <summary>
	/// NGUI sends OnClick to the clicked object; sceneToLoad must name a scene in the build
	/// settings.
	/// </summary>
	void OnClick() {
		Application.LoadLevel(sceneToLoad);
	}
	
}

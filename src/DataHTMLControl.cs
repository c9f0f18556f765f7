using UnityEngine;

/// <summary>
/// Component with no behaviour in either Unity callback.
/// </summary>
public class DataHTMLControl : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

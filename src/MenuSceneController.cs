using UnityEngine;


/// <summary>
/// Empty menu scene controller.
/// </summary>
public class MenuSceneController : MonoBehaviour {

#region
	// Use this for initialization
	void Start ()
	{

	}
#endregion

	// Update is called once per frame
	void Update () {
	
	}
}

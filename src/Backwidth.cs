/*
 * Logs the screen width and the x scale of the left and right panel backgrounds once at start.
 */
using UnityEngine;

public class backwidth : MonoBehaviour {
	public UISprite leftPanelBack;
	public UISprite rightPanelBack;
	
	// Use this for initialization
	void Start () {
		UnityEngine.Debug.Log ("SW: " + Screen.width + " LPW: " + leftPanelBack.transform.localScale.x + " RPW: " + rightPanelBack.transform.localScale.x);
	}
}

using UnityEngine;

/// <summary>
/// Scroll button that springs a panel 30 units up or down in its parent, depending on Direction.
/// </summary>
public class PanelScrollControl : MonoBehaviour {

	public GameObject panelToScroll;
	
	public enum Direction {UP,DOWN};
	
	public Direction direction;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void OnClick () {
		Debug.Log ("Button Clicked! This should move the panel");
		if (direction == Direction.UP) {
			SpringPosition.Begin (panelToScroll, panelToScroll.transform.localPosition + new Vector3 (0, 30, 0), 30);
		} else {
			SpringPosition.Begin (panelToScroll, panelToScroll.transform.localPosition - new Vector3 (0, 30, 0), 30);
		}
	}
}

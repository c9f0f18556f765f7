using UnityEngine;

/// <summary>
/// Scroll button that springs a panel 30 world units up or down, depending on Direction.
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
			// The target keeps x and z at 0 and is built from the world position, so any x or z
			// offset is lost.
			SpringPosition.Begin (panelToScroll, new Vector3 (0, panelToScroll.transform.position.y + 30, 0), 30);
		} else {
			SpringPosition.Begin (panelToScroll, new Vector3 (0, panelToScroll.transform.position.y - 30, 0), 30);
		}
	}
}

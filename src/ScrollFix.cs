/*
 * When the build type asks for scroll correction, reverses the draggable panel's wheel direction
 * and cuts wheel speed and momentum to a fifth, so a wheel factor of 0.25 becomes -0.05.
 */
using UnityEngine;


public class ScrollFix : MonoBehaviour {
	
	
	public UIDraggablePanel dragPanel;
	
	void Awake () {

	
	}
	
	void Start () {
	
		dragPanel = GetComponent<UIDraggablePanel>();
		if (dragPanel && GAME.BuildType.ScrollCorrection) {
			
			float wheelFactor = dragPanel.scrollWheelFactor;
			float momentum = dragPanel.momentumAmount;
			
			dragPanel.scrollWheelFactor = wheelFactor * -1f / 5f;
			dragPanel.momentumAmount = momentum / 5f;
		}
	}
}

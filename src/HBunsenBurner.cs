/*
 * Keeps a burner flag that shows or hides the Flame renderer. The burner starts lit, each click on
 * GasRegulator flips the flag, and hovering only logs.
 */
using UnityEngine;

public class HBunsenBurner : HardwareComponent {

	private bool _on;

	public bool On {
		get{ return _on;} 
		// Only a real change touches the renderer, so setting the current value does nothing.
		set{
			if(_on != value) {
		
				_on = value;

				if(!_on) {
					Flame.renderer.enabled = false;
				}
				else {
					Flame.renderer.enabled = true;
				}
			}

		}
	}
	
	public GameObject Flame;
	public float flameStrength;
	
	public Material mFlame;

	public GameObject GasRegulator;

	void Awake() {
		// _on defaults to false, so this counts as a change and enables the flame renderer.
		On = true; // Burner is lit by default
	}


	void OnEnable() {
		// events for burner	
		if(GasRegulator) {
			UIEventListener.Get(GasRegulator).onClick += OnGasRegulatorClick;
			UIEventListener.Get(GasRegulator).onHover += OnGasRegulatorHover;
		}

	}

	void OnDisable() {
		
		// events for burner	
		if(GasRegulator) {
			UIEventListener.Get(GasRegulator).onClick -= OnGasRegulatorClick;
			UIEventListener.Get(GasRegulator).onHover -= OnGasRegulatorHover;
		}
	}

	void OnGasRegulatorClick(GameObject go) {
		Debug.Log("Burner lighted!");
		On = !On;
	}

	void OnGasRegulatorHover(GameObject go, bool hovered) {
		if(hovered){
			Debug.Log("Gas Regulator");
		}
		else {
			Debug.Log("Gas Regulator exit");
		}
	}
	
}

/*
 * While enabled, listens for UpdateHealthBar messages and shows the health on a child slider and
 * label.
 */
using UnityEngine;

public class UIProgressBarControl : MonoBehaviour
{
	UISlider slider;
	UILabel label;

	void OnEnable ()
	{
		Messenger<int>.AddListener ("UpdateHealthBar", OnHealthBarUpdate);
	}
	
	void OnDisable ()
	{
		Messenger<int>.RemoveListener ("UpdateHealthBar", OnHealthBarUpdate);
	}

	void Start ()
	{
		slider = GetComponentInChildren<UISlider> ();
		label = GetComponentInChildren<UILabel> ();
	}

	void OnHealthBarUpdate (int health)
	{
		// Health is read on a 0 to 100 scale, so 97 fills the slider to 0.97.
		slider.sliderValue = health / 100f;
		label.text = health.ToString ();
	}
}

using UnityEngine;

/// <summary>
/// Shows broadcast health on a slider and a label.
/// </summary>
public class UIProgressBarControl : MonoBehaviour
{
	UISlider s;
	UILabel l;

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
		s = GetComponentInChildren<UISlider> ();
		l = GetComponentInChildren<UILabel> ();
	}

	void OnHealthBarUpdate (int health)
	{
		// Assumes 100 is full health; 97 gives 0.97.
		s.sliderValue = health / 100f;
		l.text = health.ToString ();
	}
}

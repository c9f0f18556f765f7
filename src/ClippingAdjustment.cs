/*
 * Sets this panel's clip width once at Start, using the screen aspect ratio times the parent
 * UIRoot's manual height.
 */
using UnityEngine;

public class ClippingAdjustment : MonoBehaviour
{
	private float manualHeight;
	
	// Use this for initialization
	void Start ()
	{
		manualHeight = NGUITools.FindInParents<UIRoot> (gameObject).manualHeight;
		// For example, a 1920x1080 screen with a height of 720 gives 1.777 x 720 = 1280.
		float clipWidth = (((float)Screen.width / (float)Screen.height) * manualHeight);
		
		Vector4 clip = GetComponent<UIPanel> ().clipRange;
		clip.z = clipWidth;
		GetComponent<UIPanel>().clipRange = clip;

	}

}

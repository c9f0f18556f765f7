using UnityEngine;
using System.Collections;

/// <summary>
/// Handy component that will calculate and display the frames per second (FPS) on the specified label in real time.
/// </summary>

[RequireComponent(typeof(UILabel))]
public class UIFPS : MonoBehaviour
{
	int mFrames = 0;
	UILabel mLabel;


	// Use this for initialization
	void Start()
	{
		mLabel = GetComponent<UILabel>();
		StartCoroutine(UpdateFPS());
	}

	IEnumerator UpdateFPS()
	{
		for (;;)
		{
			yield return new WaitForSeconds(1f);
			// Counting goes on while the label is hidden; only the display update is skipped.
			if (mLabel.enabled)
			{
				mLabel.text = "FPS: " + mFrames.ToString();
			}
			// The label shows frames counted in the last second.
			mFrames = 0;
		}
	}

	void Update()
	{
		// Frames are not counted while time is paused or nearly paused.
		if (Time.timeScale > 0.01f)
		{
			mFrames++;
		}
	}

	void OnClick()
	{
		mLabel.enabled = !mLabel.enabled;
	}
}

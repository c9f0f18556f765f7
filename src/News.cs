/*
 * Downloads a text file from a URL and shows it on the attached label, or shows "News Failed" if
 * the request fails. The component then removes itself.
 */
using UnityEngine;

[RequireComponent(typeof(UILabel))]
public class News : MonoBehaviour
{
	public bool recreateCollider = false;
    public string url = "http://www.game-site.example/GameNews.txt";

	UILabel mLabel;
	string mData;

	void Awake() { mLabel = GetComponent<UILabel>(); }

	void OnEnable()
	{
		// A fetch starts only while no text has been stored yet.
		if (string.IsNullOrEmpty(mData)) GameWebRequest.Create(url, OnFinished);
	}

	void OnFinished(bool success, object obj, string text)
	{

		if (mLabel != null)
		{
			if (success)
			{
				mData = text;
				mLabel.text = text;

				if (recreateCollider)
				{
					NGUITools.AddWidgetCollider(mLabel.gameObject);
				}
			}
			else
			{
				mLabel.text = "News Failed";
			}
		}
		// The component is destroyed after any result, so it fetches at most once.
		Destroy(this);
	}
}

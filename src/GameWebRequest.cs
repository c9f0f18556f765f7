using UnityEngine;
using System.Collections;

/// <summary>
/// Fetches a URL through WWW on a coroutine of a hidden runner object that survives scene loads,
/// then calls back with success, the WWW as obj, and the page text (the error text on failure).
/// </summary>
public class GameWebRequest : MonoBehaviour
{
	public delegate void OnFinished (bool success, object obj, string text);

	static GameWebRequest mInstance;

	static public void Create (string url, OnFinished callback)
	{
		if (mInstance == null)
		{
			GameObject go = new GameObject("_GameWebRequest");
			DontDestroyOnLoad(go);
			mInstance = go.AddComponent<GameWebRequest>();
		}
		mInstance.StartCoroutine(mInstance.Fetch(url, callback));
	}

	IEnumerator Fetch (string url, OnFinished callback)
	{
		WWW www = new WWW(url);
		yield return www;

		bool success = string.IsNullOrEmpty(www.error);
		if (callback != null) callback(success, www, success ? www.text : www.error);
	}
}

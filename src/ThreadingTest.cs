/*
 * Every Update starts a new Loom background task that logs 10000 indices, then queues a completion
 * log onto the main thread.
 */
using UnityEngine;
using System.Collections;

public class ThreadingTest : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}

	void StartThread()
	{
		Loom.RunAsync(()=>
		              {
			              for (int index = 0; index < 10000; index++)
			              {
				              Debug.Log ("Index (new thread): " + index);
			              }
			              Loom.QueueOnMainThread(()=>
			              {
				              Debug.Log ("new thread done!");
			              });
		              });
	}

	IEnumerator DummyCoroutine()
	{
		int count = 0;
		for (int index = 0; index < 10; index++)
		{
			// Count starts at 0, so only index 1 passes; after that the threshold is 1000 and the
			// loop stops at 9.
			if (index > 1000 * count)
			{
				Debug.Log ("Index (main thread): " + index);
				count++;
			}
			yield return null;
		}
	}

	// Update is called once per frame
	void Update () 
	{
		Debug.Log ("Update");
		StartThread();
	}
}

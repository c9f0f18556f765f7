/*
 * Hooks a click handler onto every transform under this object, itself included, and broadcasts
 * ShowHelp with the clicked object's name.
 */
using UnityEngine;

public class LabelsControl : MonoBehaviour 
{
	private Transform[] items;

	private void OnEnable()
	{
		// Captured here so that OnDisable unsubscribes exactly the objects subscribed now.
		items = gameObject.GetComponentsInChildren<Transform>();
		
		foreach(Transform child in items)
		{
			UIEventListener.Get(child.gameObject).onClick += OnClick;
		}
	}

	private void OnDisable()
	{
		foreach(Transform child in items)
		{
			UIEventListener.Get(child.gameObject).onClick -= OnClick;
		}
	}

	private void Start()
	{
	}
	
	private void OnClick(GameObject go)
	{
		Debug.Log(go.name);
		Messenger<string>.Broadcast("ShowHelp", go.name);
	}
}

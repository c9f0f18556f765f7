/*
 * Tile for one element on screen. SetElement fills the name and index labels and keeps both
 * values, so the click and hover logs can report the name. The background turns blue at Start.
 */
using UnityEngine;
using System;

public class ElementControl : MonoBehaviour {

	public UILabel lblName;
	public UILabel lblIndex;
	public UISprite sprBackground;

	public string Name {
		get;
		set;
	}

	public int Index {
		get;
		set;
	}

	// Use this for initialization
	void Start () {
		SetBackgroundColor (Color.blue);
	}

	public void SetElement(string name, int index){

		// The chained assignment stores the name in the property and in the label at once.
		lblName.text = Name = name;
		Index = index;
		lblIndex.text = index.ToString ();
	}

	public void SetBackgroundColor (Color col)
	{
		sprBackground.color = col;
	}

	public void Mark ()
	{
	}

	void OnClick()
	{
		Debug.Log("Element " + Name + " clicked");
	}

	void OnHover()
	{
		Debug.Log("Element " + Name + " hovered");
	}
}

/*
 * Builds the about screen by cloning a text block and an image block from prefabs as children of
 * the main table, then laying the table out. Start calls UpdateContent, which starts the
 * UpdateTables coroutine only while the object is active. Each run first destroys the clones from
 * the previous run, so repeated calls don't stack copies. The language and drag hooks are attached
 * in OnEnable and detached in OnDisable.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AboutControl : MonoBehaviour
{

	public DataUIControl dataUIControl;
	
	public GameObject subMaintableText;
	public GameObject subMaintableAboutImage;


	public UILabel header;
	public UILabel description;
	
	public UITable mainTableContainer;
	
	public GameObject background;
	
	/// <summary>
	/// Clones made by the last UpdateTables run, kept so the next run can destroy them.
	/// </summary>
	List<GameObject> items = new List<GameObject> ();
	
	void OnEnable ()
	{
		LANGUAGE.onLanguageChange += OnLanguageChange;
		UIEventListener.Get (background).onDrag += OnDrag;
	}
	
	void OnDisable ()
	{
		LANGUAGE.onLanguageChange -= OnLanguageChange;
		UIEventListener.Get (background).onDrag -= OnDrag;
	}

	// Use this for initialization
	void Start ()
	{
		UpdateContent ();
	}
	
	void OnLanguageChange ()
	{
	}


	IEnumerator UpdateTables ()
	{
		if (items.Count > 0) {
			foreach (GameObject g in items) {
				Destroy (g);
			}			
			items.Clear ();
		}

		
        header.text = "ABOUT";

		GameObject tText = NGUITools.AddChild (mainTableContainer.gameObject, subMaintableText);
		tText.name = "0_tText";
		items.Add (tText);
		UILabel tLabel = tText.GetComponentInChildren<UILabel> ();
		// The build type's name picks one of two texts, and both append the build version.
		if(GAME.BuildType.Name =="Chrome") {
			tLabel.text = "Compact and easy to use periodic table of elements\n(Data used Wikipedia/[ff0000]Wolfram[-]|[ffcc00]Alpha[-])\n\n\n  [ffcc00]Build Version Chrome[-] [" + GAME.BuildType.Version + "]\n\n";
	
		} else {
			tLabel.text = "Compact and easy to use periodic table of elements, developed by [ffcc00]www.brirono.com[-]\n(Data used from Wikipedia)\n\n  [ffcc00]Build Version[-] [" + GAME.BuildType.Version + "]\n\nSend suggestions or report problems to [ffcc00]info@brirono.com[-]";
		}
		
		// Turns any literal backslash-n pair in the text into a real line break.
		tLabel.text = tLabel.text.Replace ("\\n", "\n");
		
		tText.GetComponent<UITable> ().Reposition ();


		mainTableContainer.Reposition ();


		GameObject tImage = NGUITools.AddChild (mainTableContainer.gameObject, subMaintableAboutImage);
		tImage.name = "1_tImage";
		items.Add (tImage);
		tImage.GetComponent<UITable> ().Reposition ();

		mainTableContainer.Reposition ();
		
		
        // Waits one frame and then repositions the table once more after the new children exist.
        yield return null;
        
        mainTableContainer.Reposition ();
	}

	public void UpdateContent ()
	{
		if (gameObject.active) {
			StartCoroutine (UpdateTables ());
		}


	}

	void OnDrag (GameObject go, Vector2 pos)
	{

		if (pos.x < -25) {
		} else {
		}
	}
}

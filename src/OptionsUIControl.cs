/*
 * Maps a selected language name to the LANGUAGE setting; only English and Serbian are matched, and
 * any other name leaves the setting unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class OptionsUIControl : MonoBehaviour 
{
	static Dictionary<string,int> lu;

	private void Start()
	{
	}

	private void OnSelectionChange(string selectedLanguage)
	{
		Debug.Log("Language: " + selectedLanguage);
		switch(selectedLanguage)
		{
		case "English":
			LANGUAGE.Language = LANGUAGE.gameLanguage.ENGLISH;
			break;
		case "Serbian":
			LANGUAGE.Language = LANGUAGE.gameLanguage.SERBIAN;
			break;
		}
	}
}

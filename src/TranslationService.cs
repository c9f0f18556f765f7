using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Loads one "key,value" pair per line and maps interface text through them.
/// </summary>
public abstract class TranslationService {

	private Dictionary<string,string> DictUI = new Dictionary<string, string>();
	public TranslationService(TextAsset taUI){
		// UI
		string dataStringUI = taUI.text;
		string[] sUI = dataStringUI.Split ('\r', '\n');
		// Split key and value
		foreach(string word in sUI){
			// Only the first two fields are used, so a value containing a comma is cut there. A
			// repeated key keeps its last value.
			string[] vUI = word.Split(","[0]);
			if(vUI.Length < 2) continue;
			string kUI = vUI[0];// word from text asset English
			string ksUI = vUI[1];// word from text asset Serbian
			// add to dictionary Key: English, Value: Serbian
			DictUI[kUI] = ksUI;
		}
	}
	/// <summary>
	/// A word with no entry comes back unchanged.
	/// </summary>
	public string TranslateUI(string word){
		Debug.Log("Word to translate: "+word);
		string stringWord = null;
		if (DictUI.ContainsKey(word)){
			Debug.Log("contains the word");
			stringWord = DictUI[word];
		}else{
			Debug.Log("does not contain the word");
			stringWord = word;
		}
		
		if(stringWord != null){
			return stringWord;
		}
		return word;		
	}
}

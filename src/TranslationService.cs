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
		string[] lines = dataStringUI.Split ('\r', '\n');
		// Split key and value
		foreach(string line in lines){
			// Only the first two fields are used, so a value containing a comma is cut there. A
			// repeated key keeps its last value.
			string[] fields = line.Split(","[0]);
			if(fields.Length < 2) continue;
			string key = fields[0];// word from text asset English
			string translation = fields[1];// word from text asset Serbian
			// add to dictionary Key: English, Value: Serbian
			DictUI[key] = translation;
		}
	}
	/// <summary>
	/// A word with no entry comes back unchanged.
	/// </summary>
	public string TranslateUI(string word){
		Debug.Log("Word to translate: "+word);
		string translation = null;
		if (DictUI.ContainsKey(word)){
			Debug.Log("contains the word");
			translation = DictUI[word];
		}else{
			Debug.Log("does not contain the word");
			translation = word;
		}
		
		if(translation != null){
			return translation;
		}
		return word;		
	}
}

using UnityEngine;
using System;

/// <summary>
/// LANGUAGE class is going to handle all the string translations
/// </summary>
public class LANGUAGE : MonoBehaviour {

	private static LANGUAGE _i;

	/// <summary>
	/// Only SERBIAN and ENGLISH have a translation service; choosing another keeps the current TS.
	/// </summary>
	public enum gameLanguage {ENGLISH, SERBIAN, CROATIAN, GERMAN, POLISH, SPANISH}

	public gameLanguage _language;

	public TextAsset SerbianUI;
	public TextAsset EnglishUI;

	public delegate void onChangeHandler();
	public static event onChangeHandler onLanguageChange;


	public TranslationService TS;

	public TranslationService SerbianTS;
	public TranslationService EnglishTS;


	public static LANGUAGE I {
		get{ 
			if(_i == null) {
				if(!GameObject.Find("LANGUAGE")) {
					Debug.LogError("No GameObject named 'LANGUAGE' found!");
                }
                _i = GameObject.Find("LANGUAGE").GetComponent<LANGUAGE>();
			}
			return _i;
		}
	}

	/// <summary>
	/// The setter swaps TS on every change, then tells the subscribers of onLanguageChange.
	/// </summary>
	public static gameLanguage Language  {
		get{ return I._language;}
		set{
			if(I._language != value) {
				I._language = value;
							
					switch(I._language) {
					
					case gameLanguage.SERBIAN:
						I.TS = I.SerbianTS;
						break;
						
					case gameLanguage.ENGLISH:
						I.TS = I.EnglishTS;
						break;
					}
			// send broadcast about language change
			if(onLanguageChange != null) {
					onLanguageChange();
				}
			}
		}
	}

	void Awake() {
		// TS itself is not set here; the inspector has to supply it before TranslateUI is called.
		SerbianTS = new TSSerbian(I.SerbianUI);
		EnglishTS = new TSEnglish(I.EnglishUI);
	}

	// Use this for initialization
	void Start () {

	}

	public static string TranslateUI(UILabel lbl) {

		return I.TS.TranslateUI(lbl.text);
	}

	public static string GetLanguageString() {
		// The ToLower call has no effect, since ToUpper follows it; the result is the enum name in
		// capitals, such as "SERBIAN".
		return Enum.GetName(typeof(gameLanguage), Language).ToLower().ToUpper();
    }

}

/*
 * Passes its text asset straight to the TranslationService base constructor.
 */
using UnityEngine;

public class TSSerbian : TranslationService {

	public TSSerbian (TextAsset ta) : base(ta){

	}
}

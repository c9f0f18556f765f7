/*
 * Hands its text asset to the base class, which builds the lookup table.
 */
using UnityEngine;

public class TSEnglish : TranslationService {

	public TSEnglish (TextAsset ta) : base(ta){
	
	}
}

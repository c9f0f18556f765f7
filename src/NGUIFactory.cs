using UnityEngine;

public class NGUIFactory : MonoBehaviour
{
	
	public GameObject ElementCardPrefab;
	
	private Vector2 dimension;
	private Vector2 padding;
    
    private static NGUIFactory _i;
    
	public static NGUIFactory I {
		get {
			if (_i == null) {
				if (!GameObject.Find ("UI Root (2D)")) {
					Debug.LogError ("No GameObject named 'UI Root (2D)' found!");	
				}
				_i = GameObject.Find ("UI Root (2D)").GetComponent<NGUIFactory> ();
			}
			return _i;
		}
	}

	
	// Awake
	void Awake ()
	{
		GameObject element = NGUITools.AddChild (gameObject, ElementCardPrefab);
		dimension.x = (int)element.GetComponent<Card> ().Width;
		dimension.y = (int)element.GetComponent<Card> ().Height;
		// Spacing is a fraction of the card size: a 70 by 100 card gets padding of 4 by 4.
		padding.x = (int) (dimension.x / 17.5f);
		padding.y = (int) (dimension.y / 25f);
		NGUITools.Destroy (element);
	}
	
	public static GameObject CreateChemElementCard (GameObject PSEPanel, ChemElement CE, bool blank)
	{
		
		GameObject element = NGUITools.AddChild (PSEPanel, I.ElementCardPrefab);
		element.name = CE.Symbol;
		
		// Indices 71 and 103 become a blank placeholder labelled LA or AC only when blank is true;
		// otherwise they are built like any other element.
		if (CE.Index != 71 && CE.Index != 103) {
			element.AddComponent<UICardControl> ().Init (CE.Symbol, CE.Index.ToString (), ChemDB.GetElementColorType (CE.Symbol));
			// x grows with the group and y falls with the period, each step one card plus padding.
			// With a 70 by 100 card, group 2 and period 3 land at x 148, y -312.
			element.transform.localPosition = new Vector3 (0f + (I.dimension.x + I.padding.x) * CE.Group, 0 - (I.dimension.y + I.padding.y) * CE.Period, 0);
		} else if (blank) {
			if (CE.Index == 71) {
				element.AddComponent<UICardControl> ().Init ("LA\n", string.Empty, new Color (Random.Range (0f, 1f), Random.Range (0f, 1f), Random.Range (0f, 1f), 0f));
				element.transform.localPosition = new Vector3 (0f + (I.dimension.x + I.padding.x) * CE.Group, 0 - (I.dimension.y + I.padding.y) * CE.Period, 0);
				element.GetComponent<Card> ().MakeBlank ();
			} else if (CE.Index == 103) {
				element.AddComponent<UICardControl> ().Init ("AC\n", string.Empty, new Color (Random.Range (0f, 1f), Random.Range (0f, 1f), Random.Range (0f, 1f), 0f));
				element.transform.localPosition = new Vector3 (0f + (I.dimension.x + I.padding.x) * CE.Group, 0 - (I.dimension.y + I.padding.y) * CE.Period, 0);
				element.GetComponent<Card> ().MakeBlank ();
			}				
		} else {
			element.AddComponent<UICardControl> ().Init (CE.Symbol, CE.Index.ToString (), ChemDB.GetElementColorType (CE.Symbol));
			element.transform.localPosition = new Vector3 (0f + (I.dimension.x + I.padding.x) * CE.Group, 0 - (I.dimension.y + I.padding.y) * CE.Period, 0);
		}
		
		
		return element;
	}
}

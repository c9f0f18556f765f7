/*
 * A search result row: clicking it selects the named element and opens the element panel.
 */
using UnityEngine;

public class SearchResultControl : MonoBehaviour {


	public UILabel nameLabel;
	
	private string Name {
		get { return nameLabel.text; }
		set { nameLabel.text = value; }
	}

	void Start () {
	
	}

	public void Init(string name) {
		Name = name;
	}

	void OnClick() {
		Debug.Log("Name: " + ChemDB.GetSymbolByName(Name));
		// A lookup result of "Unknown" leaves CurrentElement unchanged; the panel message is
		// broadcast either way.
		if(ChemDB.GetSymbolByName(Name) != "Unknown") {
			PSEControl.CurrentElement = ChemDB.GetSymbolByName(Name);
		}
	 
      
        Messenger<GameObject>.Broadcast("ActivateElementPanel", this.gameObject);
    }
}

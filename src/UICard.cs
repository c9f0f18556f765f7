using UnityEngine;

public class UICard : MonoBehaviour {

    [SerializeField]
    public Card card;

	// Use this for initialization
	void Start () 
    {
        // Card is a MonoBehaviour, and Unity does not support creating one with new.
        card = new Card();
	}
}

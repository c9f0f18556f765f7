/*
 * On click, broadcasts the child label's text as a key press for DisplayControl.
 */
using UnityEngine;

public class Digit : MonoBehaviour {

	void OnClick()
	{
		Messenger<string>.Broadcast("OnDigitNumberClicked", GetComponentInChildren<UILabel>().text);
	}
}

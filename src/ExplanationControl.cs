/*
 * Clicking broadcasts "ShowHelp" with this object's name as the help key.
 */
using UnityEngine;

public class ExplanationControl : MonoBehaviour 
{
	private void OnClick()
	{
		Messenger<string>.Broadcast("ShowHelp", gameObject.name);
	}
}

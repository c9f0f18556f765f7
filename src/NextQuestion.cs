/*
 * Clicking broadcasts the parameterless "NextQuestion" event through Messenger.
 */
using UnityEngine;

public class NextQuestion : MonoBehaviour
{
	void OnClick()
	{
        Debug.Log("NEXT QUESTION!");
        Messenger.Broadcast("NextQuestion");
	}
}

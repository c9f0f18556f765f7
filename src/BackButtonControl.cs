/*
 * On click, logs the attempt and broadcasts the GoBack message through Messenger.
 */
using UnityEngine;

public class BackButtonControl : MonoBehaviour {

    void OnClick()
    {
        Debug.Log("Attempting to broadcast GoBack message!");
        Messenger.Broadcast("GoBack");
    }
	
}

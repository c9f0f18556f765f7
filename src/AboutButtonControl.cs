/*
 * Turns a click on this object into a broadcast that opens or closes the about panel.
 */
using UnityEngine;

public class AboutButtonControl : MonoBehaviour
{
    void OnClick()
    {
        Messenger.Broadcast("ToggleAboutPanel");
    }
}

/*
 * On click, broadcasts as "FlashCardSelect" the name segment after its first '$'.
 */
using System;
using UnityEngine;

public class FlashCardSelection : MonoBehaviour {

    void OnClick()
    {        
        string[] nameParts = this.name.Split("$"[0]);        
        Messenger<string>.Broadcast("FlashCardSelect", nameParts[1]);
    }
}

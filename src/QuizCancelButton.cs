/*
 * Clicking broadcasts the parameterless "GoToMainMenu" event through Messenger.
 */
using UnityEngine;

public class QuizCancelButton : MonoBehaviour {

    void OnClick()
    {
        Messenger.Broadcast("GoToMainMenu");
    }
}

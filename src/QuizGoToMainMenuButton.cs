/*
 * On click, broadcasts "GoToMainMenu", which QuizControl handles by returning to quiz selection.
 */
using UnityEngine;

public class QuizGoToMainMenuButton : MonoBehaviour 
{
	void OnClick ()
	{
		Messenger.Broadcast ("GoToMainMenu");
	}
}

/*
 * On click, broadcasts "ResetQuiz", which switches to running and rebuilds the test.
 */
using UnityEngine;

public class QuizResetButton : MonoBehaviour 
{

	void OnClick ()
	{
		Messenger.Broadcast ("ResetQuiz");
	}
}

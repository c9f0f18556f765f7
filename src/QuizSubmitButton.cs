/*
 * On click, broadcasts "ShowResults", which moves the quiz to its finished state.
 */
using UnityEngine;

public class QuizSubmitButton : MonoBehaviour 
{

	void OnClick ()
	{
		Messenger.Broadcast ("ShowResults");
	}
	
}

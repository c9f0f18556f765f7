/*
 * On click, broadcasts "QuizStartOver", which resets the timer if it is on and rebuilds the test.
 */
using UnityEngine;

public class QuizStartOverButton : MonoBehaviour 
{
	void OnClick ()
	{
		Messenger.Broadcast ("QuizStartOver");
	}
}

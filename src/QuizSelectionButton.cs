/*
 * On click, broadcasts the quiz name taken from after the '$' in this object's name.
 */
using UnityEngine;

public class QuizSelectionButton : MonoBehaviour 
{
	void OnClick ()
	{
		string[] nameSplit = gameObject.name.Split ("$"[0]);
		string quiz = nameSplit[1];
		Messenger<string>.Broadcast ("QuizSelection", quiz);
	}
}

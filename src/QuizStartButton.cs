/*
 * On click, broadcasts the chosen level and timer selections as "QuizOptions". The change handlers
 * only log the selections.
 */
using UnityEngine;

public class QuizStartButton : MonoBehaviour 
{

public UIPopupList levelOptions, 
				   timerOptions;

	void OnLevelChange ()
	{
		Debug.Log ("Level: "+ levelOptions.selection);
	}
	
	void OnTimerOptionChange ()
	{
		Debug.Log ("Timer: "+ timerOptions.selection);
	}
	
	void OnClick ()
	{
		Messenger<string, string>.Broadcast ("QuizOptions", levelOptions.selection, timerOptions.selection);
	}
}

/*
 * Fills the result labels. The four-argument overload sets the time label and then hands score,
 * level and name to the three-argument overload.
 */
using UnityEngine;

public class QuizResultsControl : MonoBehaviour {

	public UILabel QuizName;
	public UILabel Score;
	public UILabel Level;
	public UILabel Time;

	#region
	// Use this for initialization
	void Start ()
	{

	}
	#endregion

	public void UpdateScore (string score, string level, string time, string quizName)
	{
		Time.text = time;
		UpdateScore (score, level, quizName);
	}

	public void UpdateScore (string score, string level, string quizName)
	{
		Score.text = score;
		Level.text = level;
		QuizName.text = quizName;
	}
}

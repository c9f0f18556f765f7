/*
 * Represents one quiz question item. On Awake it finds the question label inside the question
 * table. It adds answer and separator prefabs as children of the answer table, which the test
 * builder then repositions. It also stores a correct-answer string.
 */
using UnityEngine;

public class QuizItemControl : MonoBehaviour 
{
	public UITable QuestionItemTable;
	public UILabel QuestionLabel;
	public UITable AnswerItemsTable;
	public string CorrectAnswer {get;set;}
	
	void Awake () 
	{
		QuestionLabel = QuestionItemTable.gameObject.GetComponentInChildren <UILabel> ();
	}
	
	public GameObject AttachQuestion (GameObject q)
	{
		return NGUITools.AddChild (QuestionItemTable.gameObject, q);
	}

	public GameObject AttachAnswer (GameObject a)
	{
		return NGUITools.AddChild (AnswerItemsTable.gameObject, a);
	}
	
	public void SetQuestionTest (string s)
	{
		QuestionLabel.text = s;
	}

	public GameObject AttachSeparator (GameObject s)
	{
		return NGUITools.AddChild (AnswerItemsTable.gameObject, s);
	}
	
	public void SetCorrectAnswer (string ans)
	{
		CorrectAnswer = ans;
	}
}

/*
 * One quiz question with its answer list. The full constructor takes the first answer as the
 * correct one.
 */
using UnityEngine;

public class QuizItem  {

    public QuizItem(){}

    public QuizItem (string q, string[] a, bool isUsed)
    {        
        Question = q;
        Answers = a;
        // An empty answer array makes this line throw.
        CorrectAnswer = a[0];
        IsUsed = isUsed;
    }

    public string Question
    {
        get;
        set;
    }

    public string[] Answers
    {
        get;
        set;
    }

    public bool IsUsed
    {
        get;
        set;
    }

    public string CorrectAnswer
    {
        get;
        set;
    }
}

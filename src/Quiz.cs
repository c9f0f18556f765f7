using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;
/// <summary>
/// Questions are stored by key; CurrentQuestionIndex and QuestionsCount are only stored here.
/// </summary>
public class Quiz
{
    public Dictionary<string, QuizItem> quizItems = new Dictionary<string, QuizItem>();

    public Quiz(string name)
    {
        Name = name;
    }

    public Quiz(string name, int questionsCount)
    {
        Name = name;
        QuestionsCount = questionsCount;
    }

    public string Name
    {
        get;
        set;
    }

    public int CurrentQuestionIndex
    {
        get;
        set;
    }

    public int QuestionsCount
    {
        get;
        set;
    }

    /// <summary>
    /// Shuffles the array in place with a freshly seeded generator on every call.
    /// </summary>
    public void Shuffle(string[] array)
    {
        var rng = new System.Random(); //Instance of random number generator
        rng.Shuffle(array);
    }

    public void SetQuestionCount(int questionCount)
    {
        QuestionsCount = questionCount;
    }
}

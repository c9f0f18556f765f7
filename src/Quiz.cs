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

    static System.Random rng = new System.Random(); //Instance of random number generator

    /// <summary>
    /// Shuffles the array in place with the one generator that every call shares.
    /// </summary>
    public void Shuffle(string[] array)
    {
        rng.Shuffle(array);
    }

    public void SetQuestionCount(int questionCount)
    {
        QuestionsCount = questionCount;
    }
}

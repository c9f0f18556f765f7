/*
 * Quiz whose items are loaded through FileManager with the xml and plaintext arguments. Items come
 * either by quiz name from QuizData or from a question string passed in, and they replace the base
 * class's empty dictionary.
 */
using UnityEngine;

public class ListTypeQuiz: Quiz {

    public ListTypeQuiz(string name, int questionCount) : base(name, questionCount) {
        quizItems = FileManager.Instance.GetQuizItems ("QuizData", name, "xml", "plaintext");
    }

    public ListTypeQuiz(string name, string quizQuestions, int questionCount)
        : base(name, questionCount)
    {
		quizItems = FileManager.Instance.GetQuizItemsFromData (quizQuestions, "xml", "plaintext");
    }
    public ListTypeQuiz(string name): base(name) {
        quizItems = FileManager.Instance.GetQuizItems ("QuizData", name, "xml", "plaintext");
    }
}

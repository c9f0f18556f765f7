/*
 * Holds the question text that an answer object belongs to.
 */
using UnityEngine;

public class QuizQuestion : MonoBehaviour
{
	public string question;
}

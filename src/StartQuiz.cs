/*
 * Component whose Start and Update have no statements.
 */
using UnityEngine;

public class StartQuiz : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
	}
}

/*
 * Runs the quiz screen as a state machine that moves from selection to options to running to
 * finished. Messenger events from the dialog buttons drive it. A quiz choice loads its questions
 * from XML, the options set the timer and switch to running, whose state builds the test through
 * CreateTest, and the results, reset, start-over and main-menu events switch states or rebuild the
 * test. Built question items are tracked in quizItemControls so CleanUp can detach their click
 * handlers before destroying them. The optional timer is started, reset and removed through
 * hTimerControl.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

public class QuizControl : MonoBehaviour 
{
	public GameObject SelectionDialog,
					  OptionsDialog;
	public UIPopupList levelList,
					   timerList;
	public GameObject QuizDialog,answerPrefab;
	public UITable answersTable;
	public UILabel nextButtonLabel;
	public GameObject QuizQuestion3D;
	public UILabel questionText;
	public GameObject ResultsDialog,TryAgain,PostResults,MainMenu;
	public UILabel ScoreLabel;
	public GameObject WarningDialog;
	public TweenPosition tp;
	public UILabel warningLabel;
	public GameObject SubmitConfirmationDialog;
	private string m_selectedQuiz = "Periodic Table", 
				   m_level;

	public GameObject TimerUI;
	public HorizontalTimerControl hTimerControl;
	public TimerControl timerControl;
	public bool m_timer;
	/// <summary>
	/// questionCount sets how many questions are built and is the results denominator;
	/// questionIndex feeds the Next label; score counts correct answers in UpdateScore.
	/// </summary>
	public int questionCount = 5, 
			   questionIndex,
			   score;
	public string currentCorrectAnswer;
	/// <summary>
	/// Question set parsed from the XML file, replaced whole on each quiz selection.
	/// </summary>
	private Dictionary <string, TestItem> TestItems = new Dictionary<string, TestItem> ();
	private SKStateMachine<QuizControl> _machine;
	/// <summary>
	/// Tracks built items so CleanUp can unhook their answer label handlers.
	/// </summary>
	private List<QuizItemControl> quizItemControls = new List<QuizItemControl>();
	private System.Random rng = new System.Random ();
	public UITable QuizItemTable;
	public UIDraggablePanel QuizTableDraggablePanel;
	public GameObject QuizItem;
	public UITable QuestionItemTable;
	public UITable AnswersItemTable;
	public GameObject QuestionItem;
	public GameObject AnswerItem;
	public GameObject SeparatorItem;
	
	void OnEnable () 
	{
		// Listeners are added on enable and removed on disable in matching pairs, so a disabled
		// control receives no events.
		Messenger.AddListener ("GoToMainMenu", OnGoToMainMenu);
		Messenger<string>.AddListener ("QuizSelection", OnQuizSelection);
		Messenger<string, string>.AddListener ("QuizOptions", OnQuizOptions);
		Messenger.AddListener ("ResetQuiz", OnQuizReset);
		Messenger.AddListener ("QuizStartOver", OnQuizStartOver);
		Messenger.AddListener ("ShowResults", OnShowResults);
	}
	
	void OnDisable () 
	{
		Messenger.RemoveListener ("GoToMainMenu", OnGoToMainMenu);
		Messenger<string>.RemoveListener ("QuizSelection", OnQuizSelection);
		Messenger<string, string>.RemoveListener ("QuizOptions", OnQuizOptions);
		Messenger.RemoveListener ("ResetQuiz", OnQuizReset);
		Messenger.RemoveListener ("QuizStartOver", OnQuizStartOver);
		Messenger.RemoveListener ("ShowResults", OnShowResults);
	}

	void Start ()
	{
		FileManager.Instance.Init ();
		// FileManager is initialised here, before any question parsing, which happens later when a
		// quiz is chosen.
		_machine = new SKStateMachine<QuizControl>(this, new QuizStateSelection());
	}

	void OnQuizOptions (string difficulty, string timer)
	{
		m_level = difficulty;
		// Any value other than "YES" or "NO" keeps the previous timer setting.
		switch (timer)
		{
		case "YES":
			m_timer = true;
			break;
		case "NO":
			m_timer = false;
			break;
		}
		// The state change comes after the timer switch, so QuizStateRunning.begin sees the
		// m_timer value just set.
		_machine.changeState <QuizStateRunning>();
		if (m_timer)
		{
			// When the timer reports finished, OnTimerFinished moves to the results state.
			hTimerControl.Init (10, OnTimerFinished, 2f, OnTimerProgressReport);
		}
	}

	void OnTimerProgressReport (float progress)
	{
		Debug.Log ("Progress Reported: " + progress);
	}

	void OnTimerFinished ()
	{
		OnShowResults ();
	}
	
	void OnQuizSelection (string selectedQuiz)
	{
		// Removes the previous test's items before the new question set is loaded.
		CleanUp ();
		m_selectedQuiz = selectedQuiz;
		// Only the two known names load a question file; any other name is kept in m_selectedQuiz
		// but leaves TestItems empty after the clear.
		switch (selectedQuiz) {
		case "Periodic Table":
			m_selectedQuiz = "Periodic Table";
			break;
		case "Chemical Elements":
			m_selectedQuiz = "Chemical Elements";
			break;
		}
		GetQuestionsAndAsnwers ();
		_machine.changeState <QuizStateOptions>();
	}

	IEnumerator ShowWarningDialog ()
	{
		NGUITools.SetActive(WarningDialog, true);
		float time = Time.time;
		float elapsed = 0f;
		// Polls Time.time each frame until two seconds have passed, then hides the dialog.
		while (elapsed < 2f)
		{
			elapsed = Time.time - time;
			Debug.Log ("Elapsed: " + elapsed);
			yield return null;
		}
		NGUITools.SetActive(WarningDialog, false);
		yield return null;
	}
	public void UpdateNextQuestionButtonLabel ()
	{
		// With questionIndex 3 and questionCount 10 this reads "NEXT [3/10]".
		nextButtonLabel.text = "NEXT ["+questionIndex + "/" + questionCount+"]";
	}
	bool UpdateScore ()
	{
		bool anyChecked = false;
		UICheckbox[] checkBoxes = answersTable.gameObject.GetComponentsInChildren<UICheckbox>();
		// An answer is scored only if at least one checkbox is checked; the first checked one is
		// compared with the correct answer by its label text.
		if (checkBoxes.All (c => c.isChecked == false))
		{
			anyChecked = false;
		}
		else
		{
			anyChecked = true;
		}
		if (anyChecked)
		{
			UICheckbox cb = checkBoxes.First (p => p.isChecked);
			// The label is looked up under the checkbox's parent, so the checkbox and label of an
			// answer prefab must be siblings.
			string label = cb.transform.parent.GetComponentInChildren<UILabel>().text;
			if (currentCorrectAnswer == label)
			{
				score ++;

			}
			Debug.Log ("Score: "+score + " answer: "+label);
		}
		// Returns false when nothing is checked, and the score is then unchanged.
		return anyChecked;
	}
	#region QUIZ OPTIONS
	void OnQuizStartOver ()
	{
		// Resets the timer only when the timer option is on and keeps the current state, unlike
		// OnQuizReset.
		if (m_timer)
		{
			ResetTimer ();
		}
		CleanUp ();
		CreateTest ();
	}
	void OnQuizReset ()
	{
		_machine.changeState <QuizStateRunning>();
		CleanUp ();
		CreateTest ();
	}
	void OnShowResults ()
	{
		_machine.changeState<QuizStateFinished>();
	}
	void OnGoToMainMenu ()
	{
		// Items are cleared before the state change; the timer is removed and its UI hidden after
		// it.
		CleanUp ();
		_machine.changeState<QuizStateSelection>();
		CleanUpTimer ();
		NGUITools.SetActive (TimerUI, false);
	}
	#endregion QUIZ OPTIONS

	void GetQuestionsAndAsnwers ()
	{
		// questionIndex restarts at 0 for each newly loaded set.
		TestItems.Clear ();
		questionIndex = 0;
		switch (m_selectedQuiz) {
		case "Periodic Table":
			TestItems = FileManager.Instance.ParseXMLQuestions ("QuizData", "PTEQuizQuestions", "xml", "plaintext");
			break;
		case "Chemical Elements":
			TestItems = FileManager.Instance.ParseXMLQuestions ("QuizData", "ChemicalElementsQuizQuestions", "xml", "plaintext");
			break;
		}
	}

	#region TEST CONSTRUCTION
	IEnumerator CreateTestCoroutine ()
	{
		if (quizItemControls.Count > 0)
		{
			// Only the tracking list is emptied here; the item objects themselves are destroyed by
			// CleanUp.
			quizItemControls.Clear ();
		}
		QuizItemTable.Reposition ();
		// Only items not marked as used are candidates, and the list is taken once, so picks
		// within one test can repeat.
		List < TestItem > Questions = TestItems.Where (kvp => kvp.Value.IsUsed == false).Select (kvp => kvp.Value).ToList ();
		Debug.Log ("QC: "+questionCount);
		for (int i=0; i<questionCount; i++)
		{
			int qIndex = NGUITools.RandomRange (0, TestItems.Count - 1);
			string question = Questions [qIndex].Question;
			// The answer array is cloned before shuffling so the stored TestItem keeps its
			// original order.
			string[] answers = (string[])Questions [qIndex].Answer.Clone ();
			rng.Shuffle (answers);

			// Create Question
			GameObject quizItemGO = NGUITools.AddChild (QuizItemTable.gameObject, this.QuizItem);
			quizItemControls.Add (quizItemGO.GetComponent <QuizItemControl> ());
			QuizItemControl quizItemControl = quizItemGO.GetComponent <QuizItemControl> ();
			// Numbering starts at 1, so the third pass labels its question "3. ".
			quizItemControl.SetQuestionTest ((i+1).ToString()+". " + question);
			quizItemControl.QuestionItemTable.Reposition ();

			// Create Answers
			foreach (string s in answers)
			{
				GameObject answerItemGO = quizItemControl.AttachAnswer(AnswerItem);
				UILabel answerLabel = answerItemGO.GetComponentInChildren<UILabel> ();
				answerLabel.text = s;
				UIEventListener.Get (answerLabel.gameObject).onClick += OnLabelClick;
				NGUITools.AddWidgetCollider (answerLabel.gameObject);
				// Each answer's radio root is its own question's answer table, so checking one
				// answer unchecks only the other answers of that question.
				answerItemGO.GetComponentInChildren<UICheckbox> ().radioButtonRoot = answerItemGO.transform.parent;
				quizItemControl.AnswerItemsTable.Reposition ();
			}

			// Attach Separator
			quizItemControl.AttachSeparator (SeparatorItem);
			quizItemControl.AnswerItemsTable.Reposition ();
			QuizItemTable.Reposition ();
			QuizTableDraggablePanel.ResetPosition ();
			// Yields one frame only once, after the second-to-last question: with 10 questions
			// that is after i = 8.
			if (i == questionCount -2)
			{
				yield return null;
			}
		}
	}
	public void CreateTest () 
	{
		// Runs as a coroutine, so the test may finish building in a later frame.
		StartCoroutine (CreateTestCoroutine ());
	}
	void CleanUp ()
	{
		foreach (QuizItemControl itemControl in quizItemControls)
		{
			UILabel[] labels = itemControl.AnswerItemsTable.gameObject.GetComponentsInChildren <UILabel> ();
			foreach (UILabel l in labels)
			{
				UIEventListener.Get (l.gameObject).onClick -= OnLabelClick;
			}
		}
		quizItemControls.Clear ();
		// The result includes the table's own transform, which the name check keeps only if it is
		// named "QuizItemsTable"; all other descendants are destroyed.
		Transform[] tableTransforms = QuizItemTable.GetComponentsInChildren <Transform> ();
		foreach (Transform t in tableTransforms)
		{
			if (t.name != "QuizItemsTable")
			{
				NGUITools.Destroy (t.gameObject);
			}
		}
	}
	/// <summary>
	/// Treats the first answer passed as correct: its object name ends in "correct" and
	/// currentCorrectAnswer gets its text, while the others end in "wrong".
	/// </summary>
	public void UpdateAnswers (string[] answers, string question)
	{
		CleanUp ();
		List <string> prefixes = new List<string>();
		int a = 0;
		foreach (string s in answers)
		{
			int p = NGUITools.RandomRange (0, answers.Length);
			// Each prefix is a random p, then a*p, then '$': with p = 2 at a = 3 it is "26$".
			prefixes.Add (p.ToString() + (a*p).ToString()+"$");
			a++;
		}
		int answerIndex = 0;
		
		foreach (string ans in answers)
		{
			// Answers go under answersTable, the table whose checkboxes UpdateScore reads.
			GameObject qGO = NGUITools.AddChild (answersTable.gameObject, answerPrefab);
			qGO.GetComponent <QuizQuestion> ().question = question;
			if (answerIndex == 0)
			{
				qGO.name = prefixes[answerIndex]+ "correct";
				currentCorrectAnswer = ans;
			}
			else
			{
				qGO.name = prefixes[answerIndex]+ "wrong";
			}
			UILabel l = qGO.GetComponentInChildren <UILabel> ();
			UIEventListener.Get (l.gameObject).onClick += OnLabelClick;
			l.text = ans;
			NGUITools.AddWidgetCollider (l.gameObject);
			qGO.GetComponentInChildren <UICheckbox> ().radioButtonRoot = answersTable.transform;
			answerIndex++;
			answersTable.Reposition ();
		}
	}

	void OnLabelClick (GameObject go)
	{
		// Toggles the checkbox that sits beside the clicked label, so clicking the text acts like
		// clicking the box.
		UICheckbox uiCheckBox = go.transform.parent.GetComponentInChildren<UICheckbox>();
		if (uiCheckBox.isChecked)
		{
			uiCheckBox.isChecked = false;
		}
		else
		{
			uiCheckBox.isChecked = true;
		}
	}
	#endregion TEST CONSTRUCTION

	void OnLevelChange ()
	{
		Debug.Log ("Level: "+ levelList.selection);
		string s = levelList.selection;
		// The selection is trimmed before matching; EASY, MEDIUM and HARD give 10, 20 and 40
		// questions, and anything else keeps the count.
		switch (s.Trim ())
		{
		case "EASY":
			questionCount = 10;
			break;
		case "MEDIUM":
			questionCount = 20;
			break;
		case "HARD":
			questionCount = 40;
			break;
		}
	}

	void OnTimerOptionChange ()
	{
		Debug.Log ("Timer: "+ timerList.selection);
		string s = timerList.selection;
		// Unlike the level, the timer selection is matched without trimming.
		switch (s)
		{
		case "YES":
			m_timer = true;
			break;
		case "NO":
			m_timer = false;
			break;
		}
	}

	void OnWarningClose ()
	{
		WarningDialog.transform.localPosition = new Vector3 (342f, -200f, 0f);
	}
	void CleanUpTimer ()
	{
		// Passes the same two callbacks that Init registers.
		hTimerControl.CleanUp (OnTimerFinished, OnTimerProgressReport);
	}
	public void ResetTimer ()
	{
		// Removes the existing timer, then calls Init again with the same arguments as
		// OnQuizOptions.
		CleanUpTimer ();
		hTimerControl.Init (10, OnTimerFinished, 2f, OnTimerProgressReport);
	}
	public void CloseTimer ()
	{
		CleanUpTimer ();
	}
}

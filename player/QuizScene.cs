// Scene "quiz": SceneControllerQuiz with its windows. The start-up window lists the four topics (buttons
// "<n>$<topic>", each also a UIWindowButton for the options window); the options window holds the level
// popup (OnLevelChange), the timer checkbox (OnTimerActivate) and the Start UIWindowButton (OnQuizStart,
// shows the quiz window); the quiz window holds the question table (the items come from three prefabs),
// Submit and Cancel; then the results window with Restart (shows the quiz window again) and the warning
// window. Back (to the menu) and the timer bar sit outside the windows. Each topic's questions are the
// TextAsset of the field's name in src/Resources.
using UnityEngine;

public static class QuizScene
{
	public static void Build ()
	{
		SceneKit.Game (null);
		GameObject controllerGo = SceneKit.Go ("SceneController");
		SceneControllerQuiz controller = controllerGo.AddComponent<SceneControllerQuiz> ();
		SceneKit.TextAssets (controller);

		GameObject ui = SceneKit.UIRoot ("UI Root (2D)");
		GameObject anchor = ui.transform.Find ("Anchor").gameObject;

		GameObject back = SceneKit.LoadSceneButton (anchor, "Back", "menu");
		controller.backButton = back;
		GameObject timer = SceneKit.Go ("TimerBar", anchor);
		controller.hTimerControl = timer.AddComponent<HorizontalTimerControl> ();
		controller.hTimerControl.timerSprite = SceneKit.Add<UISprite> (timer, "Bar");
		controller.hTimerControl.timerSprite.transform.localScale = new Vector3 (0.001f, 65f, 1f);

		UIPanel topics = Window (anchor, "StartUpWindow");
		UIPanel options = Window (anchor, "OptionsWindow");
		UIPanel quiz = Window (anchor, "QuizWindow");
		UIPanel results = Window (anchor, "ResultsWindow");
		UIPanel warning = Window (anchor, "WarningWindow");

		SceneKit.Label (topics.gameObject, "Title", "Quiz: pick a topic");
		string[] names = { "Chemical Elements", "Periodic Table", "General Chemistry I", "General Chemistry II" };
		controller.selectionDialogButtons = new GameObject [names.Length];
		for (int i = 0; i < names.Length; i++) {
			GameObject button = SceneKit.Button (topics.gameObject, i + "$" + names [i], names [i]);
			button.AddComponent<UIWindowButton> ().window = options;
			controller.selectionDialogButtons [i] = button;
		}
		controller.startUpWindow = topics;

		SceneKit.Label (options.gameObject, "Title", "Options");
		SceneKit.Popup (options.gameObject, "Level", controllerGo, "OnLevelChange", "TOO EASY", "EASY", "MEDIUM", "HARD");
		UICheckbox timerOption = SceneKit.Button (options.gameObject, "Timer", "Timer").AddComponent<UICheckbox> ();
		timerOption.eventReceiver = controllerGo;
		timerOption.functionName = "OnTimerActivate";
		GameObject start = SceneKit.Button (options.gameObject, "Start", "Start");
		UIWindowButton startButton = start.AddComponent<UIWindowButton> ();
		startButton.window = quiz;
		startButton.eventReceiver = controllerGo;
		startButton.functionName = "OnQuizStart";
		controller.optionsWindow = options;
		controller.StartQuiz = start;

		GameObject panel = SceneKit.Go ("QuizPanel", quiz.gameObject);
		panel.AddComponent<UIPanel> ();
		controller.QuizTableDraggablePanel = panel.AddComponent<UIDraggablePanel> ();
		controller.QuizItemTable = SceneKit.Add<UITable> (panel, "QuizItemsTable");
		controller.QuizItemTable.columns = 1;
		controller.Submit = SceneKit.Button (quiz.gameObject, "Submit", "Submit");
		controller.Cancel = SceneKit.Button (quiz.gameObject, "Cancel", "Cancel");
		controller.quizItemPrefab = QuizItemPrefab ();
		controller.answerItem = AnswerItemPrefab ();
		controller.separatorItem = Engine.MakeAsset (SceneKit.Go ("Separator"));

		QuizResultsControl resultsControl = results.gameObject.AddComponent<QuizResultsControl> ();
		resultsControl.QuizName = SceneKit.Label (results.gameObject, "QuizName", "");
		resultsControl.Score = SceneKit.Label (results.gameObject, "Score", "");
		resultsControl.Level = SceneKit.Label (results.gameObject, "Level", "");
		resultsControl.Time = SceneKit.Label (results.gameObject, "Time", "");
		controller.resultsControl = resultsControl;
		controller.resultsWindow = results;
		controller.Restart = SceneKit.Button (results.gameObject, "Restart", "Restart");
		controller.Restart.AddComponent<UIWindowButton> ().window = quiz;

		SceneKit.Label (warning.gameObject, "Message", "Not all questions are answered!");
		controller.warningWindow = warning;
	}

	static UIPanel Window (GameObject anchor, string name)
	{
		return SceneKit.Go (name, anchor, false).AddComponent<UIPanel> ();
	}

	/// <summary>One question: its label in the question table, its answers and separator in the answer table.</summary>
	static GameObject QuizItemPrefab ()
	{
		GameObject item = SceneKit.Go ("QuizItem");
		QuizItemControl control = item.AddComponent<QuizItemControl> ();
		control.QuestionItemTable = SceneKit.Add<UITable> (item, "QuestionItemTable");
		SceneKit.Label (control.QuestionItemTable.gameObject, "Question", "");
		control.AnswerItemsTable = SceneKit.Add<UITable> (item, "AnswerItemsTable");
		control.AnswerItemsTable.columns = 1;
		return Engine.MakeAsset (item);
	}

	/// <summary>One answer: its label and, beside it, the checkbox.</summary>
	static GameObject AnswerItemPrefab ()
	{
		GameObject answer = SceneKit.Go ("Answer");
		SceneKit.Label (answer, "Label", "");
		SceneKit.Add<UICheckbox> (answer, "Checkbox");
		return Engine.MakeAsset (answer);
	}
}

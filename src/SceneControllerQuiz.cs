/*
 * Runs the quiz scene through a small state machine. Start sets defaults and enters the selection
 * state, which shows the start-up window. A topic button builds a quiz from one of four text
 * assets and moves to the options state, where the level and timer choices set the question count
 * and duration. Starting the quiz enters the run state, whose CreateTest clears old items and lays
 * out new questions. When the quiz is submitted with every question answered, or the timer runs
 * out, the checked answers are scored and the results state fills in the results window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SceneControllerQuiz : Controller
{
	public TextAsset ChemicalElementsQuizData;
	public TextAsset PeriodicTableQuizData;
    public TextAsset GeneralChemistryQuizDataI;
    public TextAsset GeneralChemistryQuizDataII;
	public QuizResultsControl resultsControl;
	public GameObject quizItemPrefab;
	public GameObject answerItem;
	public GameObject separatorItem;
	public UITable QuizItemTable;
	public UIDraggablePanel QuizTableDraggablePanel;
	public GameObject backButton;
	public UIPanel optionsWindow;
	public UIPanel resultsWindow;
	public UIPanel warningWindow;
	public GameObject StartQuiz;
	public GameObject Cancel;
	public GameObject Restart;
	public GameObject Submit;
	public GameObject[] selectionDialogButtons;
	private Quiz quiz;
    private SKStateMachine<SceneControllerQuiz> _machine;
	bool activateTimer;
	/// <summary>
	/// Seconds for a timed quiz. The value 60 stays in use until OnQuizStart maps a known level to
	/// another value.
	/// </summary>
	int quizDuration = 60;
	/// <summary>
	/// Holds the last elapsed time the timer reported, so the time shown in the results can trail
	/// the real time by up to one 0.5 s step. CleanUp resets it to 0.
	/// </summary>
	float quizTime;
	public HorizontalTimerControl hTimerControl;
    /// <summary>
    /// Controls of the questions now on screen, kept so CleanUp can detach the answer handlers
    /// before the objects are destroyed.
    /// </summary>
    private List<QuizItemControl> QuizItemControls = new List<QuizItemControl>();
    private Dictionary<string, QuizItem> QuizItems = new Dictionary<string, QuizItem>();

	public int Score
	{
		get;
		set;
	}
	public int QuestionCount
	{
		get;
		set;
	}
	private string Level
	{
		get;
		set;
	}
	private void OnEnable()
	{
		UIEventListener.Get(backButton).onClick += OnBackButtonClick;
		UIEventListener.Get(Cancel).onClick += OnQuizCancel;
		UIEventListener.Get(Restart).onClick += OnQuizRestart;
		UIEventListener.Get(Submit).onClick += OnQuizSubmit;
		foreach (GameObject selectionDialogButton in selectionDialogButtons)
		{
			UIEventListener.Get(selectionDialogButton).onClick += OnSelectionDialogButtonClick;
		}
	}
	/// <summary>
	/// Each reference is checked because the buttons may already be destroyed when the controller
	/// is disabled.
	/// </summary>
	private void OnDisable()
	{
		if(backButton!=null)
			UIEventListener.Get(backButton).onClick -= OnBackButtonClick;
		if(Cancel!=null) UIEventListener.Get(Cancel).onClick -= OnQuizCancel;
		if(Restart!=null) UIEventListener.Get(Restart).onClick -= OnQuizRestart;
		if(Submit!=null) UIEventListener.Get(Submit).onClick -= OnQuizSubmit;
		foreach (GameObject selectionDialogButton in selectionDialogButtons)
		{		
			if(selectionDialogButton!=null)
				UIEventListener.Get(selectionDialogButton).onClick -= OnSelectionDialogButtonClick;
		}
	}
	/// <summary>
	/// Defaults are set before base.Start runs. The machine is created last, and its first state
	/// shows the start-up window.
	/// </summary>
	public override void Start (){
		Score = 0;
		QuestionCount = 10;
		base.Start ();
		_machine = new SKStateMachine<SceneControllerQuiz>(this, new Quiz_SelectionState());
	}
	/// <summary>
	/// Stops the timer only if one was started, then returns to topic selection.
	/// </summary>
	void OnQuizCancel(GameObject go){
		if(activateTimer){
			hTimerControl.Close(OnTimerFinished, OnTimerProgressReport);
		}
		_machine.changeState<Quiz_SelectionState>();
	}
	void OnBackButtonClick(GameObject go){
		_machine.changeState<Quiz_InitState>();
	}
	void OnSelectionDialogButtonClick(GameObject go){
		// Any quiz on screen is cleared before a new topic is chosen.
		CleanUp();
		// A button name carries the topic after a '$'; for example, "X$Periodic Table" gives
		// "Periodic Table". A name without '$' throws at nameParts[1]. An unmatched topic leaves
		// quiz as it was, and the options state is still entered.
		string[] nameParts = go.name.Split("$"[0]);		
		switch(nameParts[1]){
		case "Chemical Elements":
			quiz = new ListTypeQuiz("Chemical Elements", ChemicalElementsQuizData.text, QuestionCount);
			break;
		case "Periodic Table":
			quiz = new ListTypeQuiz("Periodic Table", PeriodicTableQuizData.text, QuestionCount);		
			break;
		case "General Chemistry I":
			quiz = new ListTypeQuiz("General Chemistry I", GeneralChemistryQuizDataI.text, QuestionCount);
			break;
        case "General Chemistry II":
            quiz = new ListTypeQuiz("General Chemistry II", GeneralChemistryQuizDataII.text, QuestionCount);
            break;
		}
		_machine.changeState<Quiz_OptionsState>();
	}
	public void ResetTest(){
		CleanUp();
	}
	
	/// <summary>
	/// Resets score and time, stops the timer, detaches the click handler from every answer label,
	/// and then destroys the question objects.
	/// </summary>
	private void CleanUp(){
		Score = 0;
		quizTime = 0f;
		if(activateTimer){
			hTimerControl.Close(OnTimerFinished, OnTimerProgressReport);
		}
        if (QuizItemControls.Count > 0)
        {
            foreach (QuizItemControl qc in QuizItemControls)
            {
                UILabel[] labels = qc.AnswerItemsTable.gameObject.GetComponentsInChildren<UILabel>();
                foreach (UILabel l in labels)
                {
                       UIEventListener.Get(l.gameObject).onClick -= OnAnswerLabelClick;
                }
            }
            QuizItemControls.Clear();
        }


        // The result includes the table's own transform. The name check skips anything called
        // "QuizItemsTable", so a root with that name survives while its children are destroyed.
        Transform[] allTransform = QuizItemTable.GetComponentsInChildren<Transform>();
		foreach(Transform t in allTransform){
			if(t.name!="QuizItemsTable"){
                NGUITools.Destroy(t.gameObject);
			}
		}
	}
	/// <summary>
	/// Order matters here. ResetTest removes the old items before the coroutine adds new ones, and
	/// the timer starts in the same frame with a 0.5 s report step.
	/// </summary>
	public void CreateTest(){
        ResetTest();
        StartCoroutine(CreateTestCoroutine());
		if(activateTimer){
			hTimerControl.Init(quizDuration, OnTimerFinished, 0.5f, OnTimerProgressReport);
		}
	}
	private IEnumerator CreateTestCoroutine(){
			QuizItemTable.Reposition();
			List<QuizItem> items = quiz.quizItems.Select(kvp=>kvp.Value).ToList();
			Debug.Log("testItem.count: "+items.Count);
			if(items.Count > 0){
			for(int i=0; i< quiz.QuestionsCount;i++){
					// Each question is drawn independently, so the same item can appear more than
					// once in one test.
					int qIndex = NGUITools.RandomRange(0,items.Count-1);
					string question = items[qIndex].Question;
					string correctAnswer = items[qIndex].CorrectAnswer;
					string[] answers = items[qIndex].Answers;
					quiz.Shuffle(answers);

					// Create a Test Item
					GameObject QuizItemGO = NGUITools.AddChild(QuizItemTable.gameObject,quizItemPrefab);
					QuizItemGO.transform.SetZ(-2f);
                    QuizItemControls.Add(QuizItemGO.GetComponent<QuizItemControl>());
					QuizItemControl qic = QuizItemGO.GetComponent<QuizItemControl>();
					qic.SetQuestionTest((i+1).ToString()+". "+question);
					qic.SetCorrectAnswer(correctAnswer);

					qic.QuestionItemTable.Reposition();
					foreach(string s in answers){
						GameObject answerItemGO = qic.AttachAnswer(answerItem);
						UILabel answerLabel = answerItemGO.GetComponentInChildren<UILabel>();
						answerLabel.text = s;// Set answer label text
						// The handler lets a click on the answer text toggle its checkbox. The
						// collider added next is what lets the label receive clicks.
						UIEventListener.Get(answerLabel.gameObject).onClick += OnAnswerLabelClick;
						NGUITools.AddWidgetCollider(answerLabel.gameObject);
						// Set radioButtonRoot
						answerItemGO.GetComponentInChildren<UICheckbox>().radioButtonRoot = answerItemGO.transform.parent;
						qic.AnswerItemsTable.Reposition();
					}
					qic.AttachSeparator(separatorItem);
					qic.AnswerItemsTable.Reposition();
					QuizItemTable.Reposition();
					QuizTableDraggablePanel.ResetPosition();

					// Yields one frame, once, before building the last question. With 10 questions
					// it pauses after the ninth (i = 8). With a single question it never yields.
					if(i==quiz.QuestionsCount - 2){
						yield return null;
					}
				}
			}
	}
	private void OnTimerActivate(bool activated){
		activateTimer = activated;
	}

	/// <summary>
	/// Durations change only when the timer is on. A level other than the four listed leaves
	/// quizDuration at its previous value.
	/// </summary>
	void OnQuizStart(UIWindowButton w){
		Debug.Log("Window Name:"+w.gameObject.name);

		if(activateTimer){
			switch(Level){
			case "TOO EASY":
				quizDuration = 240;
				break;
			case "EASY":
				quizDuration = 180;
				break;
			case "MEDIUM":
				quizDuration = 120;
				break;
			case "HARD":
				quizDuration = 60;
				break;
			}
		}
		_machine.changeState<Quiz_RunState>();
	}
	/// <summary>
	/// Called by the timer when time runs out. Unanswered questions simply add nothing to the
	/// score.
	/// </summary>
	void OnTimerFinished(){
		CheckScore();
		_machine.changeState<Quiz_ResultsState>();
	}
	void OnTimerProgressReport(float progress){
		Debug.Log("Progress Reported: "+progress);
			quizTime = progress;
	}
	/// <summary>
	/// Toggles the checkbox that sits beside the clicked label under the same parent.
	/// </summary>
	void OnAnswerLabelClick(GameObject go){
		UICheckbox checkbox = go.transform.parent.GetComponentInChildren<UICheckbox>();
		if(checkbox.isChecked){
			checkbox.isChecked = false;
		}else{
			checkbox.isChecked = true;
		}
	}
	/// <summary>
	/// Adds to Score without resetting it, so it relies on CleanUp having zeroed it first. For each
	/// question the first checked box counts, and its label text must equal CorrectAnswer exactly,
	/// including case.
	/// </summary>
	public void CheckScore(){
		QuizItemControl[] itemControls = QuizItemTable.GetComponentsInChildren<QuizItemControl>();
		foreach (QuizItemControl itemControl in itemControls) {
			UICheckbox[] allAnswerCBs = itemControl.GetComponentsInChildren<UICheckbox>();
			UICheckbox answerCB = allAnswerCBs.FirstOrDefault(c=>c.isChecked);
			if(answerCB){
				if(answerCB.transform.parent.GetComponentInChildren<UILabel>().text == itemControl.CorrectAnswer){
					this.Score++;
				}
}
		}
		Debug.Log("Score: "+Score);
	}
	/// <summary>
	/// Counts checked boxes across the whole table. With 10 questions and 9 checked it returns
	/// false and leaves Score unchanged.
	/// </summary>
	public bool CalculateScore(){
		UICheckbox[] checkboxes = QuizItemTable.GetComponentsInChildren<UICheckbox>();
		if(checkboxes.Count(c=>c.isChecked) < quiz.QuestionsCount){
			Debug.Log("Not all questions are answered!");
			return false;
		}
		CheckScore();
		return true;
	}
	/// <summary>
	/// An unknown level keeps the previous question count but is still stored in Level. quiz must
	/// already exist, so a topic has to be chosen before this runs.
	/// </summary>
	void OnLevelChange(string level){
		Level = level;
		switch(level){
			case "TOO EASY":
				this.QuestionCount = 5;
				break;
			case "EASY":
				this.QuestionCount = 10;
				break;
			case "MEDIUM":
				this.QuestionCount = 20;
				break;
			case "HARD":
				this.QuestionCount = 30;
				break;
		}
		quiz.SetQuestionCount(QuestionCount);
	}
	/// <summary>
	/// Re-entering the run state rebuilds the test, and the reset inside CreateTest discards the
	/// old answers and score.
	/// </summary>
	void OnQuizRestart(GameObject go){
		_machine.changeState<Quiz_RunState>();
	}
	/// <summary>
	/// If an answer is missing, the warning window is shown and then hidden again after 1.5 s. The
	/// timer keeps running meanwhile.
	/// </summary>
	void OnQuizSubmit(GameObject go){
		if(this.CalculateScore()){
			if(activateTimer){
				hTimerControl.Close(OnTimerFinished, OnTimerProgressReport);
			}
			_machine.changeState<Quiz_ResultsState>();
		}else{
			UIWindow.ShowSimple(warningWindow, ()=>{
				WindowCountdownTimer();
			});		
		}
	}
	/// <summary>
	/// The percentage uses double division, so 7 correct out of 10 gives 70. QuestionCount is the
	/// count chosen for the level.
	/// </summary>
	public void UpdateResults(){
		resultsControl.UpdateScore(this.Score.ToString()+" [ "+ChemDB.Format("S3",(double)this.Score/this.QuestionCount*100)+" %]", this.Level+"\nQuestions: "+QuestionCount.ToString(), quizTime.ToString(), quiz.Name);
	}
	private void WindowCountdownTimer(){
		this.StartCoroutine(WindowTimer());
	}
	/// <summary>
	/// Waits 1.5 s, then hides the warning window.
	/// </summary>
	private IEnumerator WindowTimer(){
		yield return new WaitForSeconds(1.5f);
		UIWindow.HideSimple(warningWindow, ()=>{
			Debug.Log("Warning window is now hidden");
		});
	}
}
/// <summary>
/// Does nothing on entry, update or exit. The back button leads to this state.
/// </summary>
public class Quiz_InitState : SKState<SceneControllerQuiz>{

	public override void begin ()
	{
	}

	public override void update (float deltaTime)
	{
	}

	public override void end ()
	{
	}
}
/// <summary>
/// Empty state entered after a topic is chosen.
/// </summary>
public class Quiz_OptionsState : SKState<SceneControllerQuiz>{

	public override void begin ()
	{
		
	}
	
	public override void update (float deltaTime)
	{
	}
	
	public override void end ()
	{
	}
}
/// <summary>
/// On entry, reopens the start-up window if one is assigned.
/// </summary>
public class Quiz_RestartState : SKState<SceneControllerQuiz>{
	public override void begin ()
	{
		if(_machine.context.startUpWindow){
			UIWindow.Show(_machine.context.startUpWindow);
		}
	}
	
	public override void update (float deltaTime)
	{
	}
	
	public override void end ()
	{
	}
}
/// <summary>
/// Shows the results window if one is assigned, then fills it in from the controller.
/// </summary>
public class Quiz_ResultsState : SKState<SceneControllerQuiz>{
	public override void begin ()
	{
		if(_machine.context.resultsWindow){
			UIWindow.Show(_machine.context.resultsWindow);
		}
		_machine.context.UpdateResults();
	}
	
	public override void update (float deltaTime)
	{
	}
	
	public override void end ()
	{
	}
}
/// <summary>
/// Entering this state builds a fresh test, and the restart button also comes through here.
/// </summary>
public class Quiz_RunState : SKState<SceneControllerQuiz>{
	public override void begin ()
	{
		_machine.context.CreateTest();
	}
	
	public override void update (float deltaTime)
	{
	}
	
	public override void end ()
	{
	}
}
/// <summary>
/// Initial state. It shows the start-up window so a topic can be picked.
/// </summary>
public class Quiz_SelectionState : SKState<SceneControllerQuiz>{
	public override void begin ()
	{
		if(_machine.context.startUpWindow){
			UIWindow.Show(_machine.context.startUpWindow);
		}
	}
	
	public override void update (float deltaTime)
	{
	}
	
	public override void end ()
	{

	}
}

/*
 * Defines the states of the quiz machine; each state reaches QuizControl through _machine.context.
 * Selection, options and finished show their dialog in begin and hide it in end. Running shows the
 * quiz dialog, resets the timer if enabled and builds a test; on end it closes the timer and hides
 * the quiz dialog. The clean-up and reset states only log.
 */
using UnityEngine;

#region QUIZ STATE CLEAN UP
public class QuizStateCleanUp : SKState<QuizControl>
{
	
	public override void begin ()
	{
		Debug.Log ("Quiz State : CleanUp");
	}

	public override void update (float deltaTime)
	{
	}

	public override void end ()
	{
	}
}
#endregion

#region QUIZ STATE FINISHED
public class QuizStateFinished : SKState<QuizControl>
{
	
	public override void begin ()
	{
		if (_machine.context.m_timer)
		{
			_machine.context.CloseTimer ();
		}
		NGUITools.SetActive (_machine.context.ResultsDialog, true);
		// With score 7 and questionCount 10 the label reads "SCORE: 7/10".
		_machine.context.ScoreLabel.text = "SCORE: "+ _machine.context.score.ToString () + "/" +_machine.context.questionCount.ToString ();
	}

	public override void update (float deltaTime)
	{
	}

	public override void end ()
	{
		// Leaving this state, for example on reset or main menu, hides the results.
		NGUITools.SetActive (_machine.context.ResultsDialog, false);
	}
}
#endregion

#region QUIZ STATE OPTIONS
public class QuizStateOptions : SKState<QuizControl>
{
	
	public override void begin ()
	{
		Debug.Log ("Quiz State : Options");
		NGUITools.SetActive (_machine.context.OptionsDialog, true);
	}

	public override void update (float deltaTime)
	{
	}

	public override void end ()
	{
		NGUITools.SetActive (_machine.context.OptionsDialog, false);
	}
}
#endregion


#region QUIZ STATE RESET
public class QuizStateReset : SKState<QuizControl>
{
	
	public override void begin ()
	{
		Debug.Log ("Quiz State : Reset");
	}

	public override void update (float deltaTime)
	{
	}

	public override void end ()
	{
	}
}
#endregion

#region QUIZ STATE RUNNING
public class QuizStateRunning : SKState<QuizControl>
{
	
	public override void begin ()
	{
		Debug.Log ("Quiz State : Running");
		NGUITools.SetActive (_machine.context.QuizDialog, true);
		if (_machine.context.m_timer)
		{
			_machine.context.ResetTimer ();
		}
		// CreateTest builds the test in a coroutine, so the test may still be building after begin
		// returns.
		_machine.context.CreateTest ();
	}

	public override void update (float deltaTime)
	{
	}

	public override void end ()
	{
		if (_machine.context.m_timer)
		{
			_machine.context.CloseTimer ();
			// TimerUI is hidden only when the timer option is on; otherwise it is left as it is.
			NGUITools.SetActive (_machine.context.TimerUI, false);
		}
		NGUITools.SetActive (_machine.context.QuizDialog, false);
	}
}
#endregion

#region QUIZ STATE SELECTION
public class QuizStateSelection : SKState<QuizControl>
{
	
	public override void begin ()
	{
		Debug.Log ("Quiz State : Selection");
		NGUITools.SetActive (_machine.context.SelectionDialog, true);
	}

	public override void update (float deltaTime)
	{
	}

	public override void end ()
	{
		NGUITools.SetActive (_machine.context.SelectionDialog, false);
	}
}
#endregion

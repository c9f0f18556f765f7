/*
 * Tests for the chemistry quiz screen, driven through Player and read back through its label dump
 * and the live QuizItemControl objects. Expected answers come from the same XML question files the
 * quiz uses, so the tests check the running UI against that data. Most tests start with StartQuiz
 * (topic, level, optional timer), then answer items with Answer, which needs PeriodicTable to hold
 * the displayed question. Checks cover numbering, shuffling, single choice per item, the submit
 * warning, results text, timer scoring, restart and cancel.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

public class QuizTests
{
	/// <summary>A topic file's questions, each with its first answer (the correct one) first.</summary>
	static Dictionary<string, string[]> Questions (string file)
	{
		return XDocument.Load (Path.Combine (AppContext.BaseDirectory, "Resources", file + ".xml")).Descendants ("test")
			.ToDictionary (t => (string)t.Attribute ("question"), t => t.Elements ("answer").Select (a => a.Value).ToArray ());
	}

	static readonly Dictionary<string, string[]> PeriodicTable = Questions ("PeriodicTableQuizData");

	static void StartQuiz (string level, bool timer)
	{
		Player.Load ("quiz");
		Player.Do ("click Periodic Table");
		Player.Do ("select Level " + level);
		if (timer) Player.Do ("click Timer");
		Player.Do ("click Start");
	}

	static QuizItemControl[] Items () { return UnityEngine.Object.FindObjectsOfType<QuizItemControl> (); }

	/// <summary>
	/// Drops the numbering prefix, e.g. "3. Which group…" gives IndexOf 1, plus 2, so the text
	/// starts at "Which". Without ". " IndexOf is -1 and only the first character is dropped.
	/// </summary>
	static string Question (QuizItemControl item) { return item.QuestionLabel.text.Substring (item.QuestionLabel.text.IndexOf (". ") + 2); }

	static UILabel[] Answers (QuizItemControl item) { return item.AnswerItemsTable.GetComponentsInChildren<UILabel> (); }

	/// <summary>
	/// The checkbox is a sibling of the label under the same answer row, so it is looked up from
	/// the label's parent.
	/// </summary>
	static bool Checked (UILabel answer) { return answer.transform.parent.GetComponentInChildren<UICheckbox> ().isChecked; }

	/// <summary>Clicks the item's correct answer, or a wrong one.</summary>
	static void Answer (QuizItemControl item, bool right)
	{
		string correct = PeriodicTable [Question (item)] [0];
		// With right true this picks the label equal to the correct answer; with false it picks
		// the first label that differs. First throws if no label matches.
		Player.Click (Answers (item).First (l => (l.text == correct) == right).gameObject);
		Player.Frames (1);
	}

	static string[] Labels () { return Player.Show ().Split ('\n'); }

	[Fact]
	public void EachTopicButtonBuildsItsTestFromItsQuestionFile ()
	{
		Player.Load ("quiz");
		foreach (var topic in new [] { ("Chemical Elements", "ChemicalElementsQuizData"), ("Periodic Table", "PeriodicTableQuizData"),
			("General Chemistry I", "GeneralChemistryQuizDataI"), ("General Chemistry II", "GeneralChemistryQuizDataII") }) {
			Dictionary<string, string[]> questions = Questions (topic.Item2);
			Player.Do ("click " + topic.Item1);
			Player.Do ("click Start");
			Assert.Equal (5, Items ().Length);
			Assert.All (Items (), i => Assert.Contains (Question (i), questions.Keys));
			Player.Do ("click Cancel");
		}
		Assert.DoesNotContain (Engine.Log, l => l.Contains ("Exception"));
	}

	[Fact]
	public void OptionsSetTheLevelAndTheTestHasNumberedQuestionsShuffledAnswersAndOneChoiceEach ()
	{
		StartQuiz ("HARD", true);
		QuizItemControl[] items = Items ();
		Assert.Equal (30, items.Length);
		// Label lines read like "QuestionItemTable/Question: 12. …", so the second space-separated
		// word is "12." and the 30 words must run 1. to 30. in order.
		Assert.Equal (Enumerable.Range (1, 30).Select (n => n + "."), Labels ().Where (l => l.StartsWith ("QuestionItemTable/")).Select (l => l.Split (' ') [1]));
		Assert.All (items, i => Assert.Equal (PeriodicTable [Question (i)].OrderBy (a => a), Answers (i).Select (l => l.text).OrderBy (a => a)));
		// At least one item shows an answer other than the file's first one in first place, which
		// is how shuffling is checked.
		Assert.Contains (items, i => Answers (i) [0].text != PeriodicTable [Question (i)] [0]);
		UILabel[] answers = Answers (items [0]);
		Player.Click (answers [0].gameObject);
		Player.Click (answers [1].gameObject);
		// Clicking a second answer clears the first, so exactly one box stays checked.
		Assert.Equal (new [] { false, true }, answers.Take (2).Select (Checked));
		Assert.Single (answers, Checked);
		Player.Wait (1);
		Assert.True (Player.Object ("Bar").transform.localScale.x > 1f);
	}

	[Fact]
	public void SubmitWarnsWhileAQuestionIsOpenThenShowsScoreLevelTimeAndTopic ()
	{
		StartQuiz ("EASY", true);
		float started = Time.time;
		QuizItemControl[] items = Items ();
		// Nine of ten items answered, seven correctly, leaving one open so Submit must warn.
		for (int i = 0; i < 9; i++) Answer (items [i], i < 7);
		Player.Do ("click Submit");
		Assert.Contains ("WarningWindow/Message: Not all questions are answered!", Labels ());
		Player.Wait (2.2f);
		Assert.Null (Player.Object ("WarningWindow"));
		// Answering the last item wrongly keeps the score at 7 of 10, shown as "7 [ 70.0 %]".
		Answer (items [9], false);
		Player.Wait (10);
		Player.Do ("click Submit");
		string[] labels = Labels ();
		Assert.Contains ("ResultsWindow/QuizName: Periodic Table", labels);
		Assert.Contains ("ResultsWindow/Score: 7 [ 70.0 %]", labels);
		Assert.Contains ("ResultsWindow/Level: EASY\\nQuestions: 10", labels);
		// "ResultsWindow/Time: " is 20 characters long, so the rest is the seconds value, parsed
		// with the invariant culture.
		float time = float.Parse (labels.Single (l => l.StartsWith ("ResultsWindow/Time: ")).Substring (20), CultureInfo.InvariantCulture);
		Assert.InRange (time, Time.time - started - 1f, Time.time - started);
	}

	[Fact]
	public void TheTimerBarGrowsOverTheLevelsTimeThenTheTestIsScored ()
	{
		StartQuiz ("EASY", true);
		foreach (QuizItemControl item in Items ().Take (3)) Answer (item, true);
		Player.Wait (90);
		// After 90 seconds the bar's x scale should be within 10 of 683 / 2, about 341.5.
		Assert.InRange (Player.Object ("Bar").transform.localScale.x, 683f / 2 - 10, 683f / 2 + 10);
		Assert.Null (Player.Object ("ResultsWindow"));
		// The total wait of 181 seconds lets the level's time run out, so the three correct
		// answers are scored without Submit.
		Player.Wait (91);
		Assert.Contains ("ResultsWindow/Score: 3 [ 30.0 %]", Labels ());
		Assert.Null (Player.Object ("QuizWindow"));
	}

	[Fact]
	public void RestartAfterTheResultsBuildsANewTestWithItsTimerCancelGoesToTheTopicsBackToTheMenu ()
	{
		StartQuiz ("EASY", true);
		foreach (QuizItemControl item in Items ()) Answer (item, true);
		Player.Do ("click Submit");
		// A full score is shown as "100 %", unlike the one-decimal form of other percentages.
		Assert.Contains ("ResultsWindow/Score: 10 [ 100 %]", Labels ());
		Player.Do ("click Restart");
		Assert.Null (Player.Object ("ResultsWindow"));
		Assert.Equal (10, Items ().Length);
		Assert.DoesNotContain (Items ().SelectMany (Answers), Checked);
		Assert.StartsWith ("QuestionItemTable/Question: 10. ", Labels ().Last (l => l.StartsWith ("QuestionItemTable/")));
		foreach (QuizItemControl item in Items ().Take (4)) Answer (item, true);
		Player.Wait (181);
		Assert.Contains ("ResultsWindow/Score: 4 [ 40.0 %]", Labels ());
		Player.Do ("click Restart");
		Player.Do ("click Cancel");
		Assert.Contains ("1$Periodic Table/Label: Periodic Table", Labels ());
		Assert.Null (Player.Object ("QuizWindow"));
		Player.Do ("click Back");
		Assert.Equal ("menu", Application.loadedLevelName);
	}

	[Fact]
	public void SubmitAndCancelStopTheTimer ()
	{
		StartQuiz ("HARD", true);
		foreach (QuizItemControl item in Items ()) Answer (item, true);
		Player.Do ("click Submit");
		Player.Wait (61);
		Assert.Contains ("ResultsWindow/Score: 30 [ 100 %]", Labels ());
		// One "Score:" log line means the 61-second wait after Submit did not score the test a
		// second time.
		Assert.Equal (new [] { "Score: 30" }, Engine.Log.Where (l => l.StartsWith ("Score:")));

		StartQuiz ("HARD", true);
		Player.Do ("click Cancel");
		Player.Wait (61);
		Assert.Null (Player.Object ("ResultsWindow"));
		Assert.Contains ("1$Periodic Table/Label: Periodic Table", Labels ());
	}
}

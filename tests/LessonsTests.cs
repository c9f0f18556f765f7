/*
 * These tests cover the lessons scenes. They check the order of the log lines that the lesson
 * states write when a lesson starts and ends, and which menu and lesson objects exist at each
 * step. Engine.Log is cleared before each step so that exact lists of log lines can be compared.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LessonsTests
{
	[Fact]
	public void TheMenuOpensTheChemistryBasicsMenuWithItsStartUpWindow ()
	{
		Player.Load ("menu");
		Player.Do ("click Lessons");
		Assert.Equal ("lessons", Application.loadedLevelName);
		Assert.Contains ("Virtual Start", Engine.Log);
		// The start-up screen shows exactly these two labels and nothing else.
		Assert.Equal (new [] { "StartUpWindow/Title: Chemistry Basics", "Chapter I/Label: Chapter I" }, Player.Show ().Split ('\n'));
	}

	[Fact]
	public void BasicsReplacesTheMenuWithTheLessonUntilTheLessonIsClicked ()
	{
		Player.Load ("lessons");
		Player.Do ("click Chapter I");
		Player.Wait (0.5f);
		Assert.Contains ("name: Basics", Engine.Log);
		Engine.Log.Clear ();
		Player.Do ("click 0|Basics");
		Player.Wait (0.5f);
		// Starting Basics logs the click, then the state's begin, then its init state's begin, and
		// finally hides the menu.
		Assert.Equal (new [] { "Clicked: Basics", "CB01_BasicsState : begin", "CB01_BasicsInitState : begin", "Hide" }, Engine.Log);
		Assert.Null (Player.Object ("StartUpWindow"));
		Assert.Null (Player.Object ("Menu"));
		Assert.Contains ("Basics(Clone)/Label: Chapter I: Basics", Player.Show ().Split ('\n'));
		Engine.Log.Clear ();
		Player.Do ("click Basics(Clone)");
		Player.Wait (0.5f);
		// Ending the lesson logs the two ends in the same order as the begins, then cleanup, then
		// shows the menu again.
		Assert.Equal (new [] { "CB01_BasicsState : end", "CB01_BasicsInitState : end", "Clean up start", "Show" }, Engine.Log);
		Assert.Null (Player.Object ("Basics(Clone)"));
		Assert.Equal (new [] { "StartUpWindow/Title: Chapter I", "0|Basics/Label: Basics", "Menu/Label: Menu" }, Player.Show ().Split ('\n'));
		Player.Do ("click Menu");
		// The Menu button reports "N/A" as its lesson and stays in the lessons scene.
		Assert.Contains ("Clicked: N/A", Engine.Log);
		Assert.Equal ("lessons", Application.loadedLevelName);
	}

	[Fact]
	public void TheChapterNavigatorOnlyLogsPrevAndNext ()
	{
		Player.Load ("CB01");
		Player.Do ("click 0|Basics");
		Engine.Log.Clear ();
		Player.Do ("click Prev");
		Player.Do ("click Next");
		Assert.Equal (new [] { "Prev clicked!", "Next clicked!" }, Engine.Log);
		// Prev and Next only log their clicks; the lesson stays open.
		Assert.NotNull (Player.Object ("Basics(Clone)"));
	}
}

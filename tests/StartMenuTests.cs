/*
 * Tests for the start scene and the main menu, covering the move from start to menu, suite and
 * Android build settings, delayed scene loading from menu buttons, and the exit dialog.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartMenuTests
{
	[Fact]
	public void StartUpCarriesTheBuildIntoTheMenuScene ()
	{
		Player.Load ("start");
		Assert.Contains ("Menu/Label: Menu", Player.Show ().Split ('\n'));
		Player.Do ("click Menu");
		Assert.Equal ("menu", Application.loadedLevelName);
		Assert.True (GameObject.Find ("(singleton) MasterGameInit"));
		string[] labels = Player.Show ().Split ('\n');
		// The build and version labels are read from the menu scene after the start scene has set
		// them.
		Assert.Contains ("Anchor/BuildInfo: [WEB/1.0]", labels);
		Assert.Contains (labels, l => l.StartsWith ("Anchor/Version: Chemistry 1.0---") && l.EndsWith (" Build [Web /1.0] "));
		Assert.Equal (850, GameObject.Find ("UI Root (2D)").GetComponent<UIRoot> ().manualHeight);
		Assert.True (GAME.IsSuiteApp);
		Assert.DoesNotContain (Engine.Log, l => l.Contains ("Exception"));
		Assert.NotNull (Player.Object ("SceneController"));
	}

	[Fact]
	public void MobileSuiteBuildsHideExitAndDeleteWhatTheyName ()
	{
		Player.Load ("menu");
		Assert.False (GAME.IsSuiteApp);
		// Naming "Quiz" removes Anchor/Quiz. Exit can no longer be found by Player.Object but
		// stays in the hierarchy.
		new BuildAndroid ("Android", true, false, "2", "Quiz");
		Player.Frames (1);
		Assert.Null (Player.Object ("Exit"));
		Assert.NotNull (GameObject.Find ("UI Root (2D)").transform.Find ("Anchor/Exit"));
		Assert.Null (GameObject.Find ("UI Root (2D)").transform.Find ("Anchor/Quiz"));
		// With no name given, Exit is still present in the hierarchy.
		new BuildAndroid ("Android", true, false, "2");
		Player.Frames (1);
		Assert.NotNull (GameObject.Find ("UI Root (2D)").transform.Find ("Anchor/Exit"));
	}

	[Fact]
	public void AMenuButtonLoadsItsSceneWhenTheMenuHasTurnedAway ()
	{
		Player.Load ("menu");
		Player.Wait (1);
		Player.Do ("click 0$PSE");
		// The click does not change scene at once; the menu must first finish turning away during
		// the next wait.
		Assert.Equal ("menu", Application.loadedLevelName);
		Player.Wait (1);
		Assert.Equal ("pse", Application.loadedLevelName);
	}

	[Fact]
	public void QuizAndLessonsMenuButtonsOnlyLog ()
	{
		Player.Load ("menu");
		Player.Do ("click 2$Quiz");
		Player.Do ("click 3$Lessons");
		Player.Wait (1);
		Assert.Equal ("menu", Application.loadedLevelName);
		Assert.Equal (new [] { "Load Quiz", "Load Lessons" }, Engine.Log.Where (l => l.StartsWith ("Load ")));
	}

	[Fact]
	public void ExitDialogOpensClosesOnCancelAndQuitsOnOK ()
	{
		Player.Load ("menu");
		Player.Do ("click Exit");
		Player.Wait (1);
		Assert.Contains ("ExitDialogUI/Question: Exit the application?", Player.Show ().Split ('\n'));
		Player.Do ("click CANCEL");
		Player.Wait (1);
		Assert.DoesNotContain ("ExitDialogUI/Question: Exit the application?", Player.Show ().Split ('\n'));
		Player.Do ("click Exit");
		// A second click on Exit closes the dialog it opened.
		Player.Do ("click Exit");
		Player.Wait (1);
		Assert.Null (Player.Object ("ExitDialogUI"));
		Player.Do ("click Exit");
		Player.Wait (1);
		Player.Do ("click OK");
		Assert.True (Player.Quit);
	}
}

// Scene "start": the launcher. INIT writes the build into the MasterGameInit singleton and shows
// the start-up window, whose LoadScene buttons open the app scenes.
using UnityEngine;

public static class StartScene
{
	public static void Build ()
	{
		GameObject ui = SceneKit.UIRoot ("UI Root (2D)");
		GameObject window = SceneKit.Go ("StartUpWindow", ui.transform.Find ("Anchor").gameObject, false);
		window.AddComponent<UIPanel> ();
		SceneKit.Label (window, "Title", "Chemistry");
		SceneKit.LoadSceneButton (window, "Menu", "menu");
		SceneKit.LoadSceneButton (window, "Periodic Table", "pse");
		SceneKit.LoadSceneButton (window, "Flash Cards", "flash cards");
		SceneKit.LoadSceneButton (window, "Quiz", "quiz");
		SceneKit.LoadSceneButton (window, "Convertor", "convertor");
		SceneKit.LoadSceneButton (window, "Lessons", "lessons");

		INIT init = SceneKit.Go ("INIT").AddComponent<INIT> ();
		init.startUpWindow = window.GetComponent<UIPanel> ();
		init.GameBuildType = SceneKit.Build;
		init.GameBuildID = SceneKit.BuildID;
	}
}

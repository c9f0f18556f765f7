// Scene "lessons": the chemistry basics menu, whose start-up window holds a LoadScene button for the
// CB01 lesson scene. Scene "CB01": the chapter menu (buttons named "<n>|<lesson>" under the selection
// root) and the "Basics" lesson prefab, which carries the chapter navigator with its Prev and Next.
using UnityEngine;

public static class LessonsScene
{
	public static void Build ()
	{
		GameObject ui = SceneKit.UIRoot ("UI Root (2D)");
		GameObject window = SceneKit.Go ("StartUpWindow", ui.transform.Find ("Anchor").gameObject, false);
		window.AddComponent<UIPanel> ();
		SceneKit.Label (window, "Title", "Chemistry Basics");
		SceneKit.LoadSceneButton (window, "Chapter I", "CB01");

		SceneControllerChemBasicsMenu controller = SceneKit.Go ("SceneController").AddComponent<SceneControllerChemBasicsMenu> ();
		controller.startUpWindow = window.GetComponent<UIPanel> ();
	}

	public static void BuildCB01 ()
	{
		GameObject ui = SceneKit.UIRoot ("UI Root (2D)");
		GameObject window = SceneKit.Go ("StartUpWindow", ui.transform.Find ("Anchor").gameObject);
		window.AddComponent<UIPanel> ();
		SceneKit.Label (window, "Title", "Chapter I");
		GameObject chapters = SceneKit.Go ("Chapters", window);
		SceneKit.Button (chapters, "0|Basics", "Basics").AddComponent<UIButton> ();
		GameObject menuButton = SceneKit.LoadSceneButton (chapters, "Menu", "lessons");
		menuButton.AddComponent<UIButton> ();

		SceneControllerCB01 controller = SceneKit.Go ("SceneController").AddComponent<SceneControllerCB01> ();
		controller.startUpWindow = window.GetComponent<UIPanel> ();
		controller.menuSelectionRoot = chapters;
		controller.menuButton = menuButton;
		controller.MenuPrefabs = new [] { BasicsPrefab () };
	}

	/// <summary>The lesson: a click on it ends it; its chapter navigator turns the pages.</summary>
	static GameObject BasicsPrefab ()
	{
		GameObject lesson = SceneKit.Button (null, "Basics", "Chapter I: Basics");
		lesson.AddComponent<CB01BasicsController> ();
		GameObject chapter = SceneKit.Go ("Chapter", lesson);
		scCB01ChapterI_Basics basics = chapter.AddComponent<scCB01ChapterI_Basics> ();
		LessonNavigatorControl navigator = chapter.AddComponent<LessonNavigatorControl> ();
		navigator.Prev = SceneKit.Button (chapter, "Prev", "Prev");
		navigator.Next = SceneKit.Button (chapter, "Next", "Next");
		basics.navControl = navigator;
		return Engine.MakeAsset (lesson);
	}
}

// Scene "menu": the 3D main menu (PSE, Flash Cards, Quiz, Lessons), the build and version labels,
// LoadScene buttons for the scenes the menu code does not load, and the exit button with its dialog.
using UnityEngine;

public static class MenuScene
{
	public static void Build ()
	{
		GameObject controller = SceneKit.Go ("SceneController", null, false);
		controller.AddComponent<MenuSceneController> ();
		SceneKit.Game (controller);

		GameObject ui3D = SceneKit.UIRoot ("UI Root (3D)");
		GameObject anchor3D = ui3D.transform.Find ("Anchor").gameObject;
		GameObject menu = SceneKit.Go ("MainMenu3D", anchor3D);
		MainMenu3DControl control = menu.AddComponent<MainMenu3DControl> ();
		GameObject wheel = SceneKit.Go ("MenuWheel", menu);
		control.MainMenu3DUI = wheel;
		control.rot = SceneKit.Rotation (wheel, menu, new Vector3 (0, 90, 0), Vector3.zero);
		control.buttons = new [] {
			SceneKit.Button (wheel, "0$PSE", "PSE"),
			SceneKit.Button (wheel, "1$Flash Cards", "Flash Cards"),
			SceneKit.Button (wheel, "2$Quiz", "Quiz"),
			SceneKit.Button (wheel, "3$Lessons", "Lessons"),
		};

		GameObject exitDialog = SceneKit.Go ("ExitDialog", anchor3D);
		ExitDialog3DControl dialog = exitDialog.AddComponent<ExitDialog3DControl> ();
		GameObject dialogUI = SceneKit.Go ("ExitDialogUI", exitDialog, false);
		SceneKit.Label (dialogUI, "Question", "Exit the application?");
		dialog.EXIT_DIALOG_UI = dialogUI;
		dialog.EXIT_DIALOG_ROT = dialogUI;
		SceneKit.Rotation (dialogUI, exitDialog, new Vector3 (90, 0, 0), Vector3.zero);
		dialog.OK = SceneKit.Button (dialogUI, "OK", "OK");
		dialog.CANCEL = SceneKit.Button (dialogUI, "CANCEL", "CANCEL");

		GameObject ui2D = SceneKit.UIRoot ("UI Root (2D)");
		GameObject anchor2D = ui2D.transform.Find ("Anchor").gameObject;
		SceneKit.Go ("BuildInfo", anchor2D).AddComponent<BuildInfoDisplay> ();
		SceneKit.Label (anchor2D, "Version", "Chemistry 1.0").gameObject.AddComponent<Version> ();
		SceneKit.Button (anchor2D, "Exit", "Exit").AddComponent<ExitButton> ().exitDialog3D = dialog;
		SceneKit.LoadSceneButton (anchor2D, "Quiz", "quiz");
		SceneKit.LoadSceneButton (anchor2D, "Convertor", "convertor");
		SceneKit.LoadSceneButton (anchor2D, "Lessons", "lessons");
	}
}

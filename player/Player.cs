// The host: does for the game's scripts what the Unity player does. It builds a scene through the
// scene builders, runs frames at a fixed time step and turns typed actions into what the engine and
// NGUI would send (a click is OnClick to the clicked object's components).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Player
{
	public const float FrameTime = 1f / 30f;

	/// <summary>The scenes the player can build, by the names the game loads them with; any other name
	/// of a MonoBehaviour class of the game is a demo scene: that script on an empty object.</summary>
	public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action> {
		{ "start", StartScene.Build },
		{ "menu", MenuScene.Build },
		{ "pse", SceneKit.AppScene },
		{ "flash cards", SceneKit.AppScene },
		{ "quiz", SceneKit.AppScene },
		{ "convertor", SceneKit.AppScene },
		{ "lessons", SceneKit.AppScene },
	};

	public static bool Quit { get { return Engine.QuitRequested; } }

	/// <summary>A fresh player with the named scene loaded and its first frame run.</summary>
	public static void Load (string scene)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset ();
		Engine.SceneBuilder = Build;
		Engine.LoadScene (scene);
		Frames (1);
	}

	static int loads;

	static void Build (string scene)
	{
		loads++;
		Console.WriteLine ("[scene " + scene + "]");
		Type demo = typeof (GAME).Assembly.GetType (scene);
		if (!Scenes.TryGetValue (scene, out Action build) && demo != null && typeof (MonoBehaviour).IsAssignableFrom (demo)) {
			new GameObject (scene).AddComponent (demo);
			return;
		}
		if (build == null) {
			Debug.LogError ("Scene '" + scene + "' couldn't be loaded because it has not been added to the build settings");
			return;
		}
		build ();
	}

	public static void Frames (int count)
	{
		for (int i = 0; i < count && !Quit; i++) Engine.Step (FrameTime);
	}

	public static void Wait (float seconds) { Frames (Mathf.CeilToInt (seconds / FrameTime)); }

	/// <summary>Runs one action and a frame after it (two where it loaded a scene, so that Start has run);
	/// returns what it has to say (for show, the labels).</summary>
	public static string Do (string line)
	{
		string[] words = line.Trim ().Split (new [] { ' ' }, 2);
		string verb = words [0], rest = words.Length > 1 ? words [1].Trim () : "";
		switch (verb) {
		case "": return "";
		case "quit": Application.Quit (); return "";
		case "show": return Show ();
		case "wait":
			Wait (float.Parse (rest, CultureInfo.InvariantCulture));
			return "";
		case "click":
			GameObject go = Object (rest);
			if (go == null) return "No active object named '" + rest + "'";
			Click (go);
			break;
		default:
			return "Unknown action '" + verb + "' (click <object>, wait <seconds>, show, quit)";
		}
		int before = loads;
		Frames (1);
		if (loads != before) Frames (1);
		return "";
	}

	/// <summary>An active object by name or path.</summary>
	public static GameObject Object (string name) { return GameObject.Find (name); }

	/// <summary>What NGUI's camera sends to the object under the pointer for a click.</summary>
	public static void Click (GameObject go)
	{
		go.SendMessage ("OnPress", true, SendMessageOptions.DontRequireReceiver);
		go.SendMessage ("OnPress", false, SendMessageOptions.DontRequireReceiver);
		go.SendMessage ("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>The text of every visible label, one "parent/object: text" line each, in scene order.</summary>
	public static string Show ()
	{
		var text = new StringBuilder ();
		foreach (GameObject go in Engine.AllObjects ().Where (g => g.activeInHierarchy))
			foreach (UILabel label in go.GetComponents<UILabel> ())
				if (label.enabled && !string.IsNullOrEmpty (label.text))
					text.AppendLine ((go.transform.parent == null ? "" : go.transform.parent.name + "/") + go.name + ": " + label.text.Replace ("\n", "\\n"));
		return text.ToString ().TrimEnd ();
	}
}

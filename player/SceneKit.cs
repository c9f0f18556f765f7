// What the scene files of the game hold, made in code: helpers the scene builders share to make
// objects, labels, buttons, UI roots and the "GAME" object every app scene has.
using System;
using System.Reflection;
using UnityEngine;

public static class SceneKit
{
	/// <summary>The build every scene's GAME object is set to, as a standalone app.</summary>
	public const GameBuildType Build = GameBuildType.WEB;
	public const string BuildID = "1.0";

	public static GameObject Go (string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject (name);
		if (parent != null) {
			go.transform.SetParent (parent.transform, false);
			go.layer = parent.layer;
		}
		if (!active) go.SetActive (false);
		return go;
	}

	public static T Add<T> (GameObject parent, string name) where T : Component
	{
		return Go (name, parent).AddComponent<T> ();
	}

	public static UILabel Label (GameObject parent, string name, string text)
	{
		UILabel label = Add<UILabel> (parent, name);
		label.text = text;
		return label;
	}

	/// <summary>A clickable object with a collider and a child label showing its text.</summary>
	public static GameObject Button (GameObject parent, string name, string text)
	{
		GameObject go = Go (name, parent);
		go.AddComponent<BoxCollider> ();
		Label (go, "Label", text);
		return go;
	}

	public static GameObject LoadSceneButton (GameObject parent, string name, string scene)
	{
		GameObject go = Button (parent, name, name);
		go.AddComponent<LoadScene> ().sceneToLoad = scene;
		return go;
	}

	/// <summary>A UI root with its camera, as NGUI's "UI Root (2D)"/"UI Root (3D)".</summary>
	public static GameObject UIRoot (string name)
	{
		GameObject root = Go (name);
		root.layer = name.Contains ("3D") ? 9 : 8;
		root.AddComponent<UIRoot> ();
		Camera camera = Add<Camera> (root, "Camera");
		camera.cullingMask = 1 << root.layer;
		camera.orthographic = !name.Contains ("3D");
		camera.orthographicSize = 1f;
		Go ("Anchor", root).AddComponent<UIPanel> ();
		return root;
	}

	/// <summary>A rotation tween that starts still and reports its end to the receiver.</summary>
	public static TweenRotation Rotation (GameObject go, GameObject receiver, Vector3 from, Vector3 to, string callWhenFinished = "OnTweenFinished")
	{
		TweenRotation tween = go.AddComponent<TweenRotation> ();
		tween.from = from;
		tween.to = to;
		tween.duration = 0.5f;
		tween.eventReceiver = receiver;
		tween.callWhenFinished = callWhenFinished;
		tween.enabled = false;
		return tween;
	}

	/// <summary>A scale tween that opens a panel from a dot, starts still and reports its end to the receiver.</summary>
	public static TweenScale Scale (GameObject go, GameObject receiver, string callWhenFinished = "OnTweenFinished")
	{
		TweenScale tween = go.AddComponent<TweenScale> ();
		tween.from = new Vector3 (0.01f, 0.01f, 1f);
		tween.to = Vector3.one;
		tween.duration = 0.3f;
		tween.eventReceiver = receiver;
		tween.callWhenFinished = callWhenFinished;
		tween.enabled = false;
		return tween;
	}

	/// <summary>A popup list over a button whose label shows the selection; the selection goes to the
	/// receiver's function.</summary>
	public static UIPopupList Popup (GameObject parent, string name, GameObject receiver, string functionName, params string[] items)
	{
		GameObject go = Button (parent, name, "");
		UIPopupList popup = go.AddComponent<UIPopupList> ();
		popup.items.AddRange (items);
		popup.textLabel = go.transform.Find ("Label").GetComponent<UILabel> ();
		popup.eventReceiver = receiver;
		popup.functionName = functionName;
		return popup;
	}

	/// <summary>The "GAME" object with the scene's controller object, switched on by GAME.Start.</summary>
	public static GAME Game (GameObject sceneInit)
	{
		GAME game = Go ("GAME").AddComponent<GAME> ();
		game._gameBuild = Build;
		game.buildID = BuildID;
		game._SceneInit = sceneInit;
		return game;
	}

	/// <summary>An app scene that holds only what every app scene has: GAME, the two UI roots and
	/// the databases.</summary>
	public static void AppScene ()
	{
		Game (null);
		Databases ();
		UIRoot ("UI Root (3D)");
		UIRoot ("UI Root (2D)");
	}

	/// <summary>The element database and the language service, their tables from src/Resources (for
	/// each inspector TextAsset the file of the same name).</summary>
	public static void Databases ()
	{
		TextAssets (Go ("ChemDB").AddComponent<ChemDB> ());
		LANGUAGE language = Go ("LANGUAGE").AddComponent<LANGUAGE> ();
		language.EnglishUI = Resources.Load<TextAsset> ("EnglishUI");
		language.SerbianUI = Resources.Load<TextAsset> ("SerbianUI");
	}

	/// <summary>Sets each public TextAsset field of the script to the file of the field's name in src/Resources.</summary>
	public static void TextAssets (Component script)
	{
		foreach (FieldInfo f in script.GetType ().GetFields ())
			if (f.FieldType == typeof (TextAsset)) f.SetValue (script, Resources.Load (f.Name));
	}
}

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
		{ "pse", PseScene.Build },
		{ "flash cards", FlashCardsScene.Build },
		{ "quiz", QuizScene.Build },
		{ "convertor", ConvertorScene.Build },
		{ "lessons", LessonsScene.Build },
		{ "CB01", LessonsScene.BuildCB01 },
		{ "atom", AtomScenes.BuildAtom },
		{ "molecule", AtomScenes.BuildMolecule },
		{ "lab", LabScene.Build },
	};

	public static bool Quit { get { return Engine.QuitRequested; } }

	/// <summary>A fresh player with the named scene loaded and its first frame run.</summary>
	public static void Load (string scene)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset ();
		SiteStandIn.Setup ();
		Engine.SceneBuilder = Build;
		Engine.LoadScene (scene);
		Frames (1);
	}

	static int loads;

	static void Build (string scene)
	{
		loads++;
		Console.WriteLine ("[scene " + scene + "]");
		if (DemoScenes.Build (scene)) return;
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
			Collider hit = go == null ? null : go.GetComponent<Collider> ();
			if (hit != null && !hit.enabled) return "'" + rest + "' takes no clicks: its collider is disabled";
			if (go != null) Click (go);
			else if (GUILayout.Buttons.Contains (rest)) GUILayout.Click (rest);
			else return "No active object named '" + rest + "'";
			break;
		case "key":
			if (!Enum.TryParse (rest, true, out KeyCode key)) return "No key named '" + rest + "'";
			Input.SetKey (key, true);
			Frames (1);
			Input.SetKey (key, false);
			break;
		case "hover":
			GameObject over = Object (rest);
			if (over == null) return "No active object named '" + rest + "'";
			Hover (over);
			break;
		case "select":
			string[] pick = rest.Split (new [] { ' ' }, 2);
			GameObject popup = Object (pick [0]);
			UIPopupList list = popup == null ? null : popup.GetComponent<UIPopupList> ();
			if (list == null) return "No active popup list named '" + pick [0] + "'";
			if (pick.Length < 2 || !list.items.Contains (pick [1])) return "'" + pick [0] + "' has no item '" + (pick.Length < 2 ? "" : pick [1]) + "'";
			list.selection = pick [1];
			break;
		case "slide":
			int cut = rest.LastIndexOf (' ');
			GameObject bar = cut < 0 ? null : Object (rest.Substring (0, cut));
			UISlider slider = bar == null ? null : bar.GetComponent<UISlider> ();
			if (slider == null) return "No active slider named '" + (cut < 0 ? rest : rest.Substring (0, cut)) + "'";
			Slide (slider, float.Parse (rest.Substring (cut + 1), CultureInfo.InvariantCulture));
			break;
		case "drag":
		case "drag2":
			string[] ends = rest.Split (new [] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (ends.Length < 4) return verb + " <x> <y> <x> <y>: from and to, in screen pixels";
			Vector2 from = Point (ends [0], ends [1]), to = Point (ends [2], ends [3]);
			if (verb == "drag") Drag (from, to, ends.Length > 4 && ends [4] == "hold");
			else TwoFingerDrag (from, to);
			break;
		case "uidrag":
			string[] by = rest.Split (new [] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			GameObject dragged = by.Length < 3 ? null : Object (string.Join (" ", by.Take (by.Length - 2)));
			if (dragged == null) return "uidrag <object> <dx> <dy>: an active object and how far, in screen pixels";
			UIDrag (dragged, Point (by [by.Length - 2], by [by.Length - 1]));
			break;
		case "release":
			if (finger == null) return "No finger is down";
			Release ();
			break;
		case "tap":
		case "mouse":
			string[] xy = rest.Split (new [] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (xy.Length < 2) return verb + " <x> <y>: a point in screen pixels";
			if (verb == "tap") FingerGestures.RaiseFingerTap (Point (xy [0], xy [1]));
			else Input.SetMouse (Point (xy [0], xy [1]));
			break;
		case "type":
			string[] typed = rest.Split (new [] { ' ' }, 2);
			GameObject field = Object (typed [0]);
			UIInput input = field == null ? null : field.GetComponent<UIInput> ();
			if (input == null) return "No active input named '" + typed [0] + "'";
			input.Type (typed.Length < 2 ? "" : typed [1]);
			break;
		case "where":
			GameObject placed = Object (rest);
			if (placed == null) return "No active object named '" + rest + "'";
			return Where (placed);
		default:
			return "Unknown action '" + verb + "' (click <object>, key <name>, hover <object>, select <popup> <item>, slide <slider> <value>, drag <x> <y> <x> <y> [hold], release, uidrag <object> <dx> <dy>, drag2 <x> <y> <x> <y>, tap <x> <y>, mouse <x> <y>, type <input> <text>, where <object>, wait <seconds>, show, quit)";
		}
		int before = loads;
		Frames (1);
		if (loads != before) Frames (1);
		return "";
	}

	/// <summary>An active object by name or path; else what a pointer on the text of a visible label hits
	/// (the first such label in scene order, or its nearest parent with a collider), and under it the rest
	/// of a path: "kilometre, km/SetToUnitButton" (for rows made from one prefab, which share names).
	/// "#n" at the end picks the n-th of the objects of that name, or of the labels (as show lists them).</summary>
	public static GameObject Object (string name)
	{
		int nth, hash = name.LastIndexOf ('#');
		if (hash > 0 && int.TryParse (name.Substring (hash + 1), out nth) && nth > 0) name = name.Substring (0, hash);
		else nth = 1;
		GameObject go = nth == 1 ? GameObject.Find (name) : Engine.AllObjects ().Where (g => g.activeInHierarchy && g.name == name).Skip (nth - 1).FirstOrDefault ();
		for (int i = name.Length; go == null && i > 0; i = name.LastIndexOf ('/', i - 1)) {
			string text = name.Substring (0, i);
			UILabel label = Engine.AllObjects ().Where (g => g.activeInHierarchy).SelectMany (g => g.GetComponents<UILabel> ()).Where (l => l.enabled && l.text == text).Skip (nth - 1).FirstOrDefault ();
			if (label == null) continue;
			Transform t = label.transform;
			while (t.parent != null && t.GetComponent<Collider> () == null) t = t.parent;
			if (i < name.Length) t = t.Find (name.Substring (i + 1));
			return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
		}
		return go;
	}

	/// <summary>What NGUI's camera sends to the object under the pointer for a click.</summary>
	public static void Click (GameObject go)
	{
		go.SendMessage ("OnPress", true, SendMessageOptions.DontRequireReceiver);
		go.SendMessage ("OnPress", false, SendMessageOptions.DontRequireReceiver);
		go.SendMessage ("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>What NGUI's camera sends to an object that the mouse presses and drags by delta: OnPress(true),
	/// OnDrag with each frame's move (DragStep pixels at most), OnPress(false).</summary>
	public static void UIDrag (GameObject go, Vector2 delta)
	{
		go.SendMessage ("OnPress", true, SendMessageOptions.DontRequireReceiver);
		Vector2 at = Vector2.zero;
		foreach (Vector2 to in Moves (Vector2.zero, delta)) {
			go.SendMessage ("OnDrag", to - at, SendMessageOptions.DontRequireReceiver);
			at = to;
			Frames (1);
		}
		go.SendMessage ("OnPress", false, SendMessageOptions.DontRequireReceiver);
	}

	static Vector2 Point (string x, string y) { return new Vector2 (float.Parse (x, CultureInfo.InvariantCulture), float.Parse (y, CultureInfo.InvariantCulture)); }

	/// <summary>How far a finger moves between two frames of a drag, in screen pixels.</summary>
	public const float DragStep = 10f;
	static Vector2? finger;
	static float fingerDownAt;

	/// <summary>The points of a finger moving from one point to another, DragStep apart at most.</summary>
	static IEnumerable<Vector2> Moves (Vector2 from, Vector2 to)
	{
		int moves = Mathf.Max (1, Mathf.CeilToInt (Vector2.Distance (from, to) / DragStep));
		for (int i = 1; i <= moves; i++) yield return Vector2.Lerp (from, to, (float)i / moves);
	}

	/// <summary>A one-finger drag as FingerGestures reports it: finger down and drag begin, then a move each
	/// frame; unless held, the finger lifts at the end (Release).</summary>
	public static void Drag (Vector2 from, Vector2 to, bool hold)
	{
		FingerGestures.RaiseFingerDown (0, from);
		FingerGestures.RaiseDragBegin (from, from);
		fingerDownAt = Time.time;
		Vector2 last = from;
		foreach (Vector2 pos in Moves (from, to)) {
			Frames (1);
			FingerGestures.RaiseDragMove (pos, pos - last);
			last = pos;
		}
		finger = to;
		if (!hold) Release ();
	}

	/// <summary>The held finger lifts: drag end and finger up.</summary>
	public static void Release ()
	{
		Vector2 pos = finger.Value;
		finger = null;
		FingerGestures.RaiseDragEnd (pos);
		FingerGestures.RaiseFingerUp (0, pos, Time.time - fingerDownAt);
	}

	/// <summary>A two-finger drag (both fingers together): two fingers down, a move each frame, the end of the
	/// two-finger drag and both fingers up.</summary>
	public static void TwoFingerDrag (Vector2 from, Vector2 to)
	{
		FingerGestures.RaiseFingerDown (0, from);
		FingerGestures.RaiseFingerDown (1, from);
		float downAt = Time.time;
		Vector2 last = from;
		foreach (Vector2 pos in Moves (from, to)) {
			Frames (1);
			FingerGestures.RaiseTwoFingerDragMove (pos, pos - last);
			last = pos;
		}
		FingerGestures.RaiseTwoFingerDragEnd (to);
		FingerGestures.RaiseFingerUp (0, to, Time.time - downAt);
		FingerGestures.RaiseFingerUp (1, to, Time.time - downAt);
	}

	/// <summary>Where an object is: world position and rotation, its parent, its scale (when not one), its
	/// sprite, its panel's clip rectangle, its texture's offset, its renderer and, for a drawn line, its points.</summary>
	public static string Where (GameObject go)
	{
		Transform t = go.transform;
		string text = go.name + ": position " + t.position.ToString ("F2") + ", rotation " + t.eulerAngles.ToString ("F1")
			+ ", parent " + (t.parent == null ? "none" : NGUITools.GetHierarchy (t.parent.gameObject) + ", local " + t.localPosition.ToString ("F2"));
		if (t.localScale != Vector3.one) text += ", scale " + t.localScale.ToString ("F2");
		UISprite sprite = go.GetComponent<UISprite> ();
		if (sprite != null) text += ", sprite '" + sprite.spriteName + "' " + sprite.color;
		UIPanel panel = go.GetComponent<UIPanel> ();
		if (panel != null) text += ", clip " + panel.clipRange;
		UITexture texture = go.GetComponent<UITexture> ();
		if (texture != null && texture.material != null) text += ", texture offset (" + texture.material.mainTextureOffset.x.ToString ("F4") + ", " + texture.material.mainTextureOffset.y.ToString ("F4") + ")";
		Renderer renderer = go.GetComponent<Renderer> ();
		if (renderer != null) text += ", renderer " + (renderer.enabled ? "on" : "off") + (renderer.sharedMaterial == null ? "" : ", material " + renderer.sharedMaterial.name);
		Vectrosity.VectorObject3D line = go.GetComponent<Vectrosity.VectorObject3D> ();
		if (line != null) text += ", points " + string.Join (" ", line.drawnPoints.Select (p => p.ToString ("F2")));
		return text;
	}

	/// <summary>What NGUI's slider does when dragged to a value from 0 to 1: sets it, which tells its
	/// receiver; what the receiver throws is logged, as Unity does for the drag message.</summary>
	public static void Slide (UISlider slider, float value)
	{
		try { slider.sliderValue = value; }
		catch (Exception e) { Debug.LogException (e); }
	}

	static GameObject hovered;

	/// <summary>What NGUI's camera sends when the pointer moves onto an object: OnHover(false) to the one it
	/// leaves, OnHover(true) to the one it enters.</summary>
	public static void Hover (GameObject go)
	{
		if (hovered != null && hovered != go) hovered.SendMessage ("OnHover", false, SendMessageOptions.DontRequireReceiver);
		hovered = go;
		go.SendMessage ("OnHover", true, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>The text of every visible label, one "parent/object: text" line each, in scene order; a
	/// visible texture widget shows as "parent/object: [texture name]".</summary>
	public static string Show ()
	{
		var text = new StringBuilder ();
		foreach (GameObject go in Engine.AllObjects ().Where (g => g.activeInHierarchy)) {
			foreach (UILabel label in go.GetComponents<UILabel> ())
				if (label.enabled && !string.IsNullOrEmpty (label.text))
					text.AppendLine ((go.transform.parent == null ? "" : go.transform.parent.name + "/") + go.name + ": " + label.text.Replace ("\n", "\\n"));
			foreach (UITexture tex in go.GetComponents<UITexture> ())
				if (tex.enabled && tex.material != null && tex.material.mainTexture != null)
					text.AppendLine ((go.transform.parent == null ? "" : go.transform.parent.name + "/") + go.name + ": [texture " + tex.material.mainTexture.name + "]");
		}
		return text.ToString ().TrimEnd ();
	}
}

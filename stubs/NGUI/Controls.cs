// Stand-in for NGUI 2.x's input components: UIEventListener (the messages a clicked, hovered or dragged
// object gets, handed to delegates), UIButton and UIButtonScale (react to a press), UICheckbox (click
// toggles, radio groups), UIInput (typed text, submit), UIPopupList (selection sent to its receiver),
// UISlider (value in steps), UIDragObject (drags a target); and the window add-on UIWindow /
// UIWindowButton, which show and hide panels (ShowSimple and HideSimple with a fade).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public Action<GameObject> onClick, onDoubleClick;
	public Action<GameObject, bool> onHover, onPress;
	public Action<GameObject, Vector2> onDrag;

	void OnClick () { if (onClick != null) onClick (gameObject); }
	void OnDoubleClick () { if (onDoubleClick != null) onDoubleClick (gameObject); }
	void OnHover (bool isOver) { if (onHover != null) onHover (gameObject, isOver); }
	void OnPress (bool isDown) { if (onPress != null) onPress (gameObject, isDown); }
	void OnDrag (Vector2 delta) { if (onDrag != null) onDrag (gameObject, delta); }

	/// <summary>The object's listener, added if it has none.</summary>
	public static UIEventListener Get (GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener> ();
		if (listener == null) listener = go.AddComponent<UIEventListener> ();
		return listener;
	}
}

/// <summary>Darkens the widgets of its object while pressed.</summary>
public class UIButton : MonoBehaviour
{
	UIWidget[] mWidgets;
	Color[] mColors;

	void OnPress (bool isDown)
	{
		if (isDown && enabled && mWidgets == null) {
			mWidgets = GetComponentsInChildren<UIWidget> ();
			mColors = Array.ConvertAll (mWidgets, w => w.color);
			foreach (UIWidget w in mWidgets) w.color = Color.Lerp (w.color, Color.black, 0.25f);
		} else if (!isDown && mWidgets != null) {
			for (int i = 0; i < mWidgets.Length; i++) if (mWidgets [i] != null) mWidgets [i].color = mColors [i];
			mWidgets = null;
		}
	}
}

/// <summary>Grows its object by a tenth while pressed.</summary>
public class UIButtonScale : MonoBehaviour
{
	Vector3? mScale;

	void OnPress (bool isDown)
	{
		if (isDown && enabled && mScale == null) { mScale = transform.localScale; transform.localScale *= 1.1f; }
		else if (!isDown && mScale != null) { transform.localScale = mScale.Value; mScale = null; }
	}
}

public class UICheckbox : MonoBehaviour
{
	/// <summary>Checking a checkbox with a root unchecks the others under that root with the same root.</summary>
	public Transform radioButtonRoot;
	/// <summary>Told functionName(state) on every change.</summary>
	public GameObject eventReceiver;
	public string functionName;

	bool mChecked;

	public bool isChecked {
		get { return mChecked; }
		set {
			if (value == mChecked) return;
			mChecked = value;
			if (value && radioButtonRoot != null)
				foreach (UICheckbox other in radioButtonRoot.GetComponentsInChildren<UICheckbox> (true))
					if (other != this && other.radioButtonRoot == radioButtonRoot) other.isChecked = false;
			if (eventReceiver != null && !string.IsNullOrEmpty (functionName))
				eventReceiver.SendMessage (functionName, value, SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnClick () { if (enabled) isChecked = !mChecked; }
}

/// <summary>A text field shown on the label under it (the label's first text while empty).</summary>
public class UIInput : MonoBehaviour
{
	/// <summary>Gets "OnInputChanged" (this) when text is typed and "OnSubmit" (text); null: this object.</summary>
	public GameObject eventReceiver;

	string mText = "", mEmptyText;
	UILabel mLabel;

	public string text {
		get { return mText; }
		set { mText = value ?? ""; Show (); }
	}

	void Show ()
	{
		if (mLabel == null) { mLabel = GetComponentInChildren<UILabel> (); if (mLabel != null) mEmptyText = mLabel.text; }
		if (mLabel != null) mLabel.text = mText.Length > 0 ? mText : mEmptyText;
	}

	void Awake () { Show (); }

	/// <summary>Typing: each character added ('\b' takes the last one away), then "OnInputChanged".</summary>
	public void Type (string typed)
	{
		foreach (char c in typed) mText = c == '\b' ? mText.Substring (0, Math.Max (0, mText.Length - 1)) : mText + c;
		Show ();
		Receiver.SendMessage ("OnInputChanged", this, SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>Enter: sends "OnSubmit" with the text.</summary>
	public void Submit () { Receiver.SendMessage ("OnSubmit", mText, SendMessageOptions.DontRequireReceiver); }

	GameObject Receiver { get { return eventReceiver != null ? eventReceiver : gameObject; } }
}

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string> ();
	/// <summary>Shows the selection.</summary>
	public UILabel textLabel;
	/// <summary>Told functionName(item) when the selection changes.</summary>
	public GameObject eventReceiver;
	public string functionName = "OnSelectionChange";

	string mSelection;

	public string selection {
		get { return mSelection; }
		set {
			if (value == mSelection) return;
			mSelection = value;
			if (textLabel != null) textLabel.text = value;
			if (eventReceiver != null && !string.IsNullOrEmpty (functionName))
				eventReceiver.SendMessage (functionName, value, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>A list that starts with nothing chosen chooses its first item.</summary>
	void Start () { if (mSelection == null && items.Count > 0) selection = items [0]; }
}

public class UISlider : MonoBehaviour
{
	/// <summary>More than 1: the value snaps to that many evenly spaced values from 0 to 1.</summary>
	public int numberOfSteps = 0;
	public Action<float> onValueChange;

	float mValue;

	/// <summary>From 0 to 1; a change is given to onValueChange.</summary>
	public float sliderValue {
		get { return mValue; }
		set {
			float v = Mathf.Clamp01 (value);
			if (numberOfSteps > 1) v = Mathf.Round (v * (numberOfSteps - 1)) / (numberOfSteps - 1);
			if (v == mValue) return;
			mValue = v;
			if (onValueChange != null) onValueChange (v);
		}
	}
}

/// <summary>Dragging the object moves the target by the drag, from screen pixels to the world through the
/// camera that draws the object.</summary>
public class UIDragObject : MonoBehaviour
{
	public Transform target;

	void OnDrag (Vector2 delta)
	{
		if (!enabled || target == null) return;
		Camera cam = NGUITools.FindCameraForLayer (gameObject.layer);
		if (cam == null) { target.position += (Vector3)delta; return; }
		Vector3 s = cam.WorldToScreenPoint (target.position);
		target.position = cam.ScreenToWorldPoint (s + (Vector3)delta);
	}
}

/// <summary>The window add-on: one window (a panel) shown at a time; also panels shown or hidden alone.</summary>
public static class UIWindow
{
	static UIPanel mCurrent;

	/// <summary>Shows the window and hides the one Show showed before.</summary>
	public static void Show (UIPanel window)
	{
		if (mCurrent != null && mCurrent != window) NGUITools.SetActive (mCurrent.gameObject, false);
		mCurrent = window;
		if (window != null) NGUITools.SetActive (window.gameObject, true);
	}

	/// <summary>How long ShowSimple and HideSimple fade a panel, in seconds.</summary>
	public const float FadeTime = 0.3f;

	/// <summary>Activates the panel (at alpha 0 if it was inactive) and fades it in; calls back when the fade ends.</summary>
	public static void ShowSimple (UIPanel window, Action callback) { UIWindowFade.Begin (window, true, callback); }

	/// <summary>Fades the panel out, then deactivates it and calls back.</summary>
	public static void HideSimple (UIPanel window, Action callback) { UIWindowFade.Begin (window, false, callback); }
}

/// <summary>The fade of ShowSimple and HideSimple: the panel's alpha from where it is to 1 or 0. At the end a
/// hidden panel is deactivated, then the callbacks run, with those of the fades this one cut short.</summary>
public class UIWindowFade : UITweener
{
	float mFrom, mTo;
	readonly List<Action> mCallbacks = new List<Action> ();

	protected override void Apply (float t) { GetComponent<UIPanel> ().alpha = Mathf.Lerp (mFrom, mTo, t); }

	internal static void Begin (UIPanel window, bool show, Action callback)
	{
		if (window == null) { if (callback != null) callback (); return; }
		GameObject go = window.gameObject;
		if (show && !go.activeSelf) { window.alpha = 0f; NGUITools.SetActive (go, true); }
		UIWindowFade fade = go.GetComponent<UIWindowFade> () ?? go.AddComponent<UIWindowFade> ();
		if (callback != null) fade.mCallbacks.Add (callback);
		if (!go.activeInHierarchy) { fade.End (show); return; }
		fade = Begin<UIWindowFade> (go, UIWindow.FadeTime);
		fade.mFrom = window.alpha;
		fade.mTo = show ? 1f : 0f;
		fade.onFinished = t => fade.End (show);
	}

	void End (bool show)
	{
		GetComponent<UIPanel> ().alpha = show ? 1f : 0f;
		if (!show) NGUITools.SetActive (gameObject, false);
		Action[] calls = mCallbacks.ToArray ();
		mCallbacks.Clear ();
		foreach (Action call in calls) call ();
	}
}

/// <summary>A click shows its window (UIWindow.Show), then tells eventReceiver functionName(this).</summary>
public class UIWindowButton : MonoBehaviour
{
	public UIPanel window;
	public GameObject eventReceiver;
	public string functionName;

	void OnClick ()
	{
		if (window != null) UIWindow.Show (window);
		if (eventReceiver != null && !string.IsNullOrEmpty (functionName))
			eventReceiver.SendMessage (functionName, this, SendMessageOptions.DontRequireReceiver);
	}
}

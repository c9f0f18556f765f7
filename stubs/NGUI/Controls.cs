// Stand-in for NGUI 2.x's input components: UIEventListener (messages to delegates), UIButtonColor /
// UIButton and UIButtonScale (react to OnHover / OnPress), UICheckbox (with radio groups), UIInput (typed
// text, OnInputChanged, submit), UIPopupList (selection sent to its receiver), UISlider (value with steps)
// and UIDragObject (drags a target); and the window add-on UIWindow / UIWindowButton that shows panels.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate (GameObject go);
	public delegate void BoolDelegate (GameObject go, bool state);
	public delegate void VectorDelegate (GameObject go, Vector2 delta);

	public VoidDelegate onSubmit;
	public VoidDelegate onClick;
	public VoidDelegate onDoubleClick;
	public BoolDelegate onHover;
	public BoolDelegate onPress;
	public BoolDelegate onSelect;
	public VectorDelegate onDrag;

	void OnSubmit () { if (onSubmit != null) onSubmit (gameObject); }
	void OnClick () { if (onClick != null) onClick (gameObject); }
	void OnDoubleClick () { if (onDoubleClick != null) onDoubleClick (gameObject); }
	void OnHover (bool isOver) { if (onHover != null) onHover (gameObject, isOver); }
	void OnPress (bool isPressed) { if (onPress != null) onPress (gameObject, isPressed); }
	void OnSelect (bool selected) { if (onSelect != null) onSelect (gameObject, selected); }
	void OnDrag (Vector2 delta) { if (onDrag != null) onDrag (gameObject, delta); }

	/// <summary>The listener on the object, added if it has none.</summary>
	public static UIEventListener Get (GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener> ();
		if (listener == null) listener = go.AddComponent<UIEventListener> ();
		return listener;
	}

}

/// <summary>Tints the target widget: hover color while the pointer is over, pressed color while pressed.</summary>
public class UIButtonColor : MonoBehaviour
{
	public GameObject tweenTarget;
	public Color hover = new Color (0.6f, 1f, 0.2f, 1f);
	public Color pressed = Color.grey;
	public float duration = 0.2f;

	protected Color mColor;
	protected bool mStarted;
	protected bool mHighlighted;

	public Color defaultColor { get { if (!mStarted) Init (); return mColor; } set { if (!mStarted) Init (); mColor = value; } }

	void Start () { if (!mStarted) Init (); }

	protected virtual void OnEnable () { if (mStarted && mHighlighted) OnHover (false); }

	void OnDisable ()
	{
		if (!mStarted || tweenTarget == null) return;
		TweenColor tc = tweenTarget.GetComponent<TweenColor> ();
		if (tc != null) { tc.color = mColor; tc.enabled = false; }
		mHighlighted = false;
	}

	protected void Init ()
	{
		mStarted = true;
		if (tweenTarget == null) tweenTarget = gameObject;
		UIWidget widget = tweenTarget.GetComponent<UIWidget> ();
		mColor = widget != null ? widget.color : Color.white;
	}

	public virtual void OnPress (bool isPressed)
	{
		if (!enabled) return;
		if (!mStarted) Init ();
		TweenColor.Begin (tweenTarget, duration, isPressed ? pressed : (mHighlighted ? hover : mColor));
	}

	public virtual void OnHover (bool isOver)
	{
		if (!enabled) return;
		if (!mStarted) Init ();
		TweenColor.Begin (tweenTarget, duration, isOver ? hover : mColor);
		mHighlighted = isOver;
	}
}

public class UIButton : UIButtonColor
{
	public Color disabledColor = Color.grey;

	/// <summary>Clickable: the object's collider is enabled. Disabling greys the target.</summary>
	public bool isEnabled {
		get { Collider col = GetComponent<Collider> (); return col != null && col.enabled; }
		set {
			Collider col = GetComponent<Collider> ();
			if (col == null || col.enabled == value) return;
			col.enabled = value;
			if (!mStarted) Init ();
			TweenColor.Begin (tweenTarget, 0.15f, value ? mColor : disabledColor);
		}
	}

	public override void OnPress (bool isPressed) { if (isEnabled) base.OnPress (isPressed); }
	public override void OnHover (bool isOver) { if (isEnabled) base.OnHover (isOver); }
}

/// <summary>Scales the target up while the pointer is over (hover) or pressed.</summary>
public class UIButtonScale : MonoBehaviour
{
	public Transform tweenTarget;
	public Vector3 hover = new Vector3 (1.1f, 1.1f, 1.1f);
	public Vector3 pressed = new Vector3 (1.05f, 1.05f, 1.05f);
	public float duration = 0.2f;

	Vector3 mScale;
	bool mStarted, mHighlighted;

	void Start ()
	{
		if (mStarted) return;
		mStarted = true;
		if (tweenTarget == null) tweenTarget = transform;
		mScale = tweenTarget.localScale;
	}

	void OnDisable ()
	{
		if (!mStarted || tweenTarget == null) return;
		TweenScale tc = tweenTarget.GetComponent<TweenScale> ();
		if (tc != null) { tc.scale = mScale; tc.enabled = false; }
		mHighlighted = false;
	}

	void OnPress (bool isPressed)
	{
		if (!enabled) return;
		Start ();
		Vector3 to = isPressed ? Vector3.Scale (mScale, pressed) : (mHighlighted ? Vector3.Scale (mScale, hover) : mScale);
		TweenScale.Begin (tweenTarget.gameObject, duration, to).method = UITweener.Method.EaseInOut;
	}

	void OnHover (bool isOver)
	{
		if (!enabled) return;
		Start ();
		TweenScale.Begin (tweenTarget.gameObject, duration, isOver ? Vector3.Scale (mScale, hover) : mScale).method = UITweener.Method.EaseInOut;
		mHighlighted = isOver;
	}
}

public class UICheckbox : MonoBehaviour
{
	public delegate void OnStateChange (bool state);

	public static UICheckbox current;

	public UISprite checkSprite;
	public bool startsChecked = true;
	/// <summary>Makes this a radio button: checking it unchecks the other checkboxes under this root.</summary>
	public Transform radioButtonRoot;
	public bool optionCanBeNone = false;
	public GameObject eventReceiver;
	public string functionName = "OnActivate";
	public OnStateChange onStateChange;

	bool mChecked = true;
	bool mStarted;

	/// <summary>Checked state. A checked radio button is not unchecked by setting false (unless optionCanBeNone).</summary>
	public bool isChecked {
		get { return mChecked; }
		set { if (radioButtonRoot == null || value || optionCanBeNone || !mStarted) Set (value); }
	}

	void Awake () { if (checkSprite != null) checkSprite.alpha = startsChecked ? 1f : 0f; }

	void Start ()
	{
		if (eventReceiver == null) eventReceiver = gameObject;
		mChecked = !startsChecked;
		mStarted = true;
		Set (startsChecked);
	}

	void OnClick () { if (enabled) isChecked = !isChecked; }

	void Set (bool state)
	{
		if (!mStarted) {
			mChecked = state;
			startsChecked = state;
			if (checkSprite != null) checkSprite.alpha = state ? 1f : 0f;
			return;
		}
		if (mChecked == state) return;
		if (radioButtonRoot != null && state) {
			foreach (UICheckbox cb in radioButtonRoot.GetComponentsInChildren<UICheckbox> (true))
				if (cb != this && cb.radioButtonRoot == radioButtonRoot) cb.Set (false);
		}
		mChecked = state;
		if (checkSprite != null) checkSprite.alpha = state ? 1f : 0f;
		current = this;
		if (onStateChange != null) onStateChange (mChecked);
		if (eventReceiver != null && !string.IsNullOrEmpty (functionName))
			eventReceiver.SendMessage (functionName, mChecked, SendMessageOptions.DontRequireReceiver);
		current = null;
	}

}

public class UIInput : MonoBehaviour
{
	public delegate void OnSubmit (string inputString);

	public static UIInput current;

	public UILabel label;
	public int maxChars = 0;
	public string caratChar = "|";
	public Color activeColor = Color.white;
	public GameObject eventReceiver;
	public string functionName = "OnSubmit";
	public OnSubmit onSubmit;

	string mText = "";
	string mDefaultText = "";
	Color mDefaultColor = Color.white;
	bool mDoInit = true;
	bool mSelected;

	/// <summary>The typed text. The label shows it, or the default text (the label's first text) when empty.</summary>
	public string text {
		get { if (mDoInit) Init (); return mText; }
		set {
			if (mDoInit) Init ();
			mText = value ?? "";
			UpdateLabel ();
		}
	}

	/// <summary>The text shown while nothing is typed: the label's text when the input started.</summary>
	public string defaultText { get { if (mDoInit) Init (); return mDefaultText; } set { if (mDoInit) Init (); mDefaultText = value ?? ""; UpdateLabel (); } }

	public bool selected { get { return mSelected; } set { if (value != mSelected) OnSelect (value); } }

	void Init ()
	{
		mDoInit = false;
		if (label == null) label = GetComponentInChildren<UILabel> ();
		if (label != null) { mDefaultText = label.text; mDefaultColor = label.color; }
	}

	void Awake () { if (mDoInit) Init (); }

	void UpdateLabel ()
	{
		if (label == null) return;
		string shown = mSelected ? mText + caratChar : (mText.Length == 0 ? mDefaultText : mText);
		label.text = shown;
		label.color = (mSelected || mText.Length > 0) ? activeColor : mDefaultColor;
	}

	void OnSelect (bool isSelected)
	{
		if (mDoInit) Init ();
		mSelected = isSelected && enabled && gameObject.activeInHierarchy;
		UpdateLabel ();
	}

	/// <summary>Typed characters: printable ones are appended, '\b' deletes, Enter submits. Each change sends
	/// "OnInputChanged" (this) to the object.</summary>
	void OnInput (string input)
	{
		if (!mSelected || !enabled || !gameObject.activeInHierarchy) return;
		foreach (char c in input) {
			if (c == '\b') {
				if (mText.Length > 0) {
					mText = mText.Substring (0, mText.Length - 1);
					SendMessage ("OnInputChanged", this, SendMessageOptions.DontRequireReceiver);
				}
			} else if (c == '\r' || c == '\n') {
				Submit ();
				return;
			} else if (c >= ' ') {
				if (maxChars > 0 && mText.Length >= maxChars) continue;
				mText += c;
				SendMessage ("OnInputChanged", this, SendMessageOptions.DontRequireReceiver);
			}
		}
		UpdateLabel ();
	}

	void Submit ()
	{
		current = this;
		if (onSubmit != null) onSubmit (mText);
		if (eventReceiver == null) eventReceiver = gameObject;
		eventReceiver.SendMessage (functionName, mText, SendMessageOptions.DontRequireReceiver);
		current = null;
		OnSelect (false);
	}

}

public class UIPopupList : MonoBehaviour
{
	public delegate void OnSelectionChange (string item);

	public static UIPopupList current;

	public List<string> items = new List<string> ();
	public UILabel textLabel;
	public GameObject eventReceiver;
	public string functionName = "OnSelectionChange";
	public OnSelectionChange onSelectionChange;

	[SerializeField] string mSelectedItem;

	/// <summary>The chosen item. A change is shown on textLabel, given to onSelectionChange and sent as
	/// functionName(item) to eventReceiver.</summary>
	public string selection {
		get { return mSelectedItem; }
		set {
			if (mSelectedItem == value) return;
			mSelectedItem = value;
			if (textLabel != null) textLabel.text = value;
			current = this;
			if (onSelectionChange != null) onSelectionChange (mSelectedItem);
			if (eventReceiver != null && !string.IsNullOrEmpty (functionName))
				eventReceiver.SendMessage (functionName, mSelectedItem, SendMessageOptions.DontRequireReceiver);
			current = null;
		}
	}

	/// <summary>Selects the first item, or announces the preset one.</summary>
	void Start ()
	{
		if (string.IsNullOrEmpty (mSelectedItem)) {
			if (items.Count > 0) selection = items [0];
		} else {
			string s = mSelectedItem;
			mSelectedItem = null;
			selection = s;
		}
	}

}

public class UISlider : MonoBehaviour
{
	public delegate void OnValueChange (float val);

	public static UISlider current;

	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";
	public OnValueChange onValueChange;
	/// <summary>More than 1: the value snaps to that many evenly spaced steps from 0 to 1.</summary>
	public int numberOfSteps = 0;

	[SerializeField] float rawValue = 1f;

	/// <summary>The value from 0 to 1 (snapped to the steps). A change is given to onValueChange and sent as
	/// functionName(value) to eventReceiver.</summary>
	public float sliderValue {
		get {
			float val = rawValue;
			if (numberOfSteps > 1) val = Mathf.Round (val * (numberOfSteps - 1)) / (numberOfSteps - 1);
			return val;
		}
		set { Set (value, false); }
	}

	void Start () { Set (rawValue, true); }

	void Set (float input, bool force)
	{
		float val = Mathf.Clamp01 (input);
		if (val < 0.001f) val = 0f;
		float prevStep = sliderValue;
		rawValue = val;
		float nextStep = sliderValue;
		if (!force && prevStep == nextStep) return;
		current = this;
		if (eventReceiver != null && !string.IsNullOrEmpty (functionName))
			eventReceiver.SendMessage (functionName, nextStep, SendMessageOptions.DontRequireReceiver);
		if (onValueChange != null) onValueChange (nextStep);
		current = null;
	}

}

/// <summary>Dragging the object moves the target by the drag, converted from screen pixels to the target's
/// plane through the camera that draws it.</summary>
public class UIDragObject : MonoBehaviour
{
	public Transform target;
	public Vector3 scale = Vector3.one;

	void OnDrag (Vector2 delta)
	{
		if (!enabled || target == null) return;
		Vector3 offset = delta;
		Camera cam = NGUITools.FindCameraForLayer (gameObject.layer);
		if (cam != null) {
			Vector3 s = cam.WorldToScreenPoint (target.position);
			offset = cam.ScreenToWorldPoint (s + (Vector3)delta) - cam.ScreenToWorldPoint (s);
		}
		target.position += Vector3.Scale (offset, scale);
	}
}

/// <summary>The window add-on: one window (UIPanel) shown at a time, with a history of the windows shown.</summary>
public static class UIWindow
{
	static readonly List<UIPanel> mHistory = new List<UIPanel> ();

	/// <summary>The window shown last (null if none or destroyed).</summary>
	public static UIPanel current {
		get {
			mHistory.RemoveAll (p => p == null);
			return mHistory.Count > 0 ? mHistory [mHistory.Count - 1] : null;
		}
	}

	/// <summary>Shows the window and hides the one shown before it.</summary>
	public static void Show (UIPanel window)
	{
		if (window == null) return;
		UIPanel cur = current;
		if (cur != null && cur != window) NGUITools.SetActive (cur.gameObject, false);
		mHistory.Remove (window);
		mHistory.Add (window);
		NGUITools.SetActive (window.gameObject, true);
	}

	/// <summary>Hides the current window and shows the one before it; false when there is none.</summary>
	public static bool GoBack ()
	{
		UIPanel cur = current;
		if (cur == null) return false;
		mHistory.RemoveAt (mHistory.Count - 1);
		NGUITools.SetActive (cur.gameObject, false);
		UIPanel prev = current;
		if (prev != null) NGUITools.SetActive (prev.gameObject, true);
		return prev != null;
	}

	/// <summary>Hides the current window and forgets the history.</summary>
	public static void Close ()
	{
		UIPanel cur = current;
		if (cur != null) NGUITools.SetActive (cur.gameObject, false);
		mHistory.Clear ();
	}

	/// <summary>Shows the panel (outside the history), then calls back.</summary>
	public static void ShowSimple (UIPanel window, Action callback)
	{
		if (window != null) NGUITools.SetActive (window.gameObject, true);
		if (callback != null) callback ();
	}

	/// <summary>Hides the panel, then calls back.</summary>
	public static void HideSimple (UIPanel window, Action callback)
	{
		if (window != null) NGUITools.SetActive (window.gameObject, false);
		if (callback != null) callback ();
	}
}

/// <summary>A button that shows its window when clicked, then sends functionName(this) to eventReceiver.</summary>
public class UIWindowButton : MonoBehaviour
{
	public UIPanel window;
	public bool eraseHistory = false;
	public GameObject eventReceiver;
	public string functionName;

	void OnClick ()
	{
		if (window != null) {
			if (eraseHistory) UIWindow.Close ();
			UIWindow.Show (window);
		}
		if (eventReceiver != null && !string.IsNullOrEmpty (functionName))
			eventReceiver.SendMessage (functionName, this, SendMessageOptions.DontRequireReceiver);
	}
}

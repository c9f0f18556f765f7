// Stand-in for NGUI 2.x's tweens: UITweener runs a factor from 0 to 1 (or back) over duration seconds,
// eases it and hands it to its subclass, then reports its end; TweenPosition, TweenRotation and
// TweenScale move a transform between from and to, and their Begin starts one from where it is.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseInOut }
	public delegate void OnFinished (UITweener tween);

	public Method method = Method.Linear;
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;
	public OnFinished onFinished;

	float mFactor;
	bool mForward = true;
	int mRuns;

	/// <summary>Steps the factor; at the end calls back, then stops unless a callback started it again.</summary>
	void Update ()
	{
		float step = duration > 0f ? Time.deltaTime / duration : 1f;
		mFactor = Mathf.Clamp01 (mFactor + (mForward ? step : -step));
		float t = mFactor;
		if (method == Method.EaseIn) t = t * t;
		else if (method == Method.EaseInOut) t = t * t * (3f - 2f * t);
		Apply (t);
		if (mFactor != (mForward ? 1f : 0f)) return;
		int runs = mRuns;
		if (onFinished != null) onFinished (this);
		if (eventReceiver != null && !string.IsNullOrEmpty (callWhenFinished))
			eventReceiver.SendMessage (callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
		if (runs == mRuns) enabled = false;
	}

	protected abstract void Apply (float t);

	/// <summary>Runs on from where it is, towards to (forward) or back towards from.</summary>
	public void Play (bool forward)
	{
		mForward = forward;
		mRuns++;
		enabled = true;
	}

	/// <summary>The tween of type T on the object (added if missing), started again forward from 0. The
	/// message to send at the end is cleared (PSEControl shows the table with a Begin that must not send
	/// the HidePse of the Begin that hid it); the receiver stays.</summary>
	protected static T Begin<T> (GameObject go, float duration) where T : UITweener
	{
		T tween = go.GetComponent<T> ();
		if (tween == null) tween = go.AddComponent<T> ();
		tween.duration = duration;
		tween.mFactor = 0f;
		tween.callWhenFinished = null;
		tween.Play (true);
		return tween;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void Apply (float t) { transform.localPosition = Vector3.Lerp (from, to, t); }

	public static TweenPosition Begin (GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = Begin<TweenPosition> (go, duration);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		return tween;
	}
}

/// <summary>from and to are Euler angles.</summary>
public class TweenRotation : UITweener
{
	public Vector3 from, to;

	protected override void Apply (float t) { transform.localRotation = Quaternion.Slerp (Quaternion.Euler (from), Quaternion.Euler (to), t); }

	public static TweenRotation Begin (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation tween = Begin<TweenRotation> (go, duration);
		tween.from = go.transform.localRotation.eulerAngles;
		tween.to = rot.eulerAngles;
		return tween;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;

	protected override void Apply (float t) { transform.localScale = Vector3.Lerp (from, to, t); }
}

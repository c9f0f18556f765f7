// Stand-in for NGUI 2.x's tweens: IgnoreTimeScale (real-time delta), UITweener (runs its factor 0..1 over
// duration after delay, eases it, Once/Loop/PingPong, Play/Reset/Toggle, reports its end through onFinished
// and eventReceiver.SendMessage(callWhenFinished, this), then disables itself), TweenPosition,
// TweenRotation, TweenScale and TweenColor with their static Begin.
using UnityEngine;

public class IgnoreTimeScale : MonoBehaviour
{
	float mTimeStart, mTimeDelta;
	bool mTimeStarted;

	protected virtual void OnEnable ()
	{
		mTimeStarted = true;
		mTimeDelta = 0f;
		mTimeStart = Time.realtimeSinceStartup;
	}

	public float realTimeDelta { get { return mTimeDelta; } }

	/// <summary>Real seconds since the last call (or since the component was enabled), at most one.</summary>
	protected float UpdateRealTimeDelta ()
	{
		float rt = Time.realtimeSinceStartup;
		mTimeDelta = mTimeStarted ? Mathf.Min (Mathf.Max (0f, rt - mTimeStart), 1f) : 0f;
		mTimeStarted = true;
		mTimeStart = rt;
		return mTimeDelta;
	}
}

public abstract class UITweener : IgnoreTimeScale
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut, BounceIn, BounceOut }
	public enum Style { Once, Loop, PingPong }
	public delegate void OnFinished (UITweener tween);

	public static UITweener current;

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public bool ignoreTimeScale = true;
	public float delay = 0f;
	public float duration = 1f;
	public bool steeperCurves = false;
	public int tweenGroup = 0;
	public GameObject eventReceiver;
	public string callWhenFinished;
	public OnFinished onFinished;

	bool mStarted;
	float mStartTime, mDuration;
	float mAmountPerDelta = 1000f;
	float mFactor;

	public float amountPerDelta {
		get {
			if (mDuration != duration) {
				mDuration = duration;
				mAmountPerDelta = Mathf.Abs (duration > 0f ? 1f / duration : 1000f) * Mathf.Sign (mAmountPerDelta);
			}
			return mAmountPerDelta;
		}
	}

	public float tweenFactor { get { return mFactor; } set { mFactor = Mathf.Clamp01 (value); } }

	protected virtual void Start () { Update (); }

	void Update ()
	{
		float delta = ignoreTimeScale ? UpdateRealTimeDelta () : Time.deltaTime;
		float time = ignoreTimeScale ? Time.realtimeSinceStartup : Time.time;
		if (!mStarted) { mStarted = true; mStartTime = time + delay; }
		if (time < mStartTime) return;

		mFactor += amountPerDelta * delta;
		if (style == Style.Loop) {
			if (mFactor > 1f) mFactor -= Mathf.Floor (mFactor);
		} else if (style == Style.PingPong) {
			if (mFactor > 1f) { mFactor = 1f - (mFactor - Mathf.Floor (mFactor)); mAmountPerDelta = -mAmountPerDelta; }
			else if (mFactor < 0f) { mFactor = -mFactor; mFactor -= Mathf.Floor (mFactor); mAmountPerDelta = -mAmountPerDelta; }
		}

		if (style == Style.Once && (mFactor > 1f || mFactor < 0f)) {
			mFactor = Mathf.Clamp01 (mFactor);
			Sample (mFactor, true);
			current = this;
			if (onFinished != null) onFinished (this);
			if (eventReceiver != null && !string.IsNullOrEmpty (callWhenFinished))
				eventReceiver.SendMessage (callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
			current = null;
			// Stays enabled only if a receiver started it again (e.g. Play in the other direction).
			if ((mFactor == 1f && mAmountPerDelta > 0f) || (mFactor == 0f && mAmountPerDelta < 0f)) enabled = false;
		} else Sample (mFactor, false);
	}

	void OnDisable () { mStarted = false; }

	/// <summary>Applies the eased value of the factor to the target.</summary>
	public void Sample (float factor, bool isFinished)
	{
		float val = Mathf.Clamp01 (factor);
		if (method == Method.EaseIn) {
			val = 1f - Mathf.Sin (0.5f * Mathf.PI * (1f - val));
			if (steeperCurves) val *= val;
		} else if (method == Method.EaseOut) {
			val = Mathf.Sin (0.5f * Mathf.PI * val);
			if (steeperCurves) { val = 1f - val; val = 1f - val * val; }
		} else if (method == Method.EaseInOut) {
			const float pi2 = Mathf.PI * 2f;
			val = val - Mathf.Sin (val * pi2) / pi2;
			if (steeperCurves) {
				val = val * 2f - 1f;
				float sign = Mathf.Sign (val);
				val = 1f - Mathf.Abs (val);
				val = 1f - val * val;
				val = sign * val * 0.5f + 0.5f;
			}
		} else if (method == Method.BounceIn) val = BounceLogic (val);
		else if (method == Method.BounceOut) val = 1f - BounceLogic (1f - val);
		OnUpdate (val, isFinished);
	}

	static float BounceLogic (float val)
	{
		if (val < 0.363636f) return 7.5685f * val * val;
		if (val < 0.727272f) { val -= 0.545454f; return 7.5625f * val * val + 0.75f; }
		if (val < 0.90909f) { val -= 0.818181f; return 7.5625f * val * val + 0.9375f; }
		val -= 0.9545454f;
		return 7.5625f * val * val + 0.984375f;
	}

	/// <summary>Runs from the current factor towards 1 (forward) or back towards 0.</summary>
	public void Play (bool forward)
	{
		mAmountPerDelta = Mathf.Abs (amountPerDelta);
		if (!forward) mAmountPerDelta = -mAmountPerDelta;
		enabled = true;
	}

	/// <summary>Back to the start of the current direction, sampled there.</summary>
	public void Reset ()
	{
		mStarted = false;
		mFactor = mAmountPerDelta < 0f ? 1f : 0f;
		Sample (mFactor, false);
	}

	public void Toggle ()
	{
		if (mFactor > 0f) mAmountPerDelta = -amountPerDelta;
		else mAmountPerDelta = Mathf.Abs (amountPerDelta);
		enabled = true;
	}

	protected abstract void OnUpdate (float factor, bool isFinished);

	/// <summary>The tween of type T on the object (added if missing), reset to run forward once over duration.</summary>
	public static T Begin<T> (GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T> ();
		if (comp == null) comp = go.AddComponent<T> ();
		comp.mStarted = false;
		comp.duration = duration;
		comp.mFactor = 0f;
		comp.mAmountPerDelta = Mathf.Abs (comp.amountPerDelta);
		comp.style = Style.Once;
		comp.eventReceiver = null;
		comp.callWhenFinished = null;
		comp.onFinished = null;
		comp.enabled = true;
		return comp;
	}

}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	public Vector3 position { get { return transform.localPosition; } set { transform.localPosition = value; } }

	protected override void OnUpdate (float factor, bool isFinished) { transform.localPosition = from * (1f - factor) + to * factor; }

	public static TweenPosition Begin (GameObject go, float duration, Vector3 pos)
	{
		TweenPosition comp = Begin<TweenPosition> (go, duration);
		comp.from = comp.position;
		comp.to = pos;
		if (duration <= 0f) { comp.Sample (1f, true); comp.enabled = false; }
		return comp;
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	public Quaternion rotation { get { return transform.localRotation; } set { transform.localRotation = value; } }

	protected override void OnUpdate (float factor, bool isFinished)
	{
		transform.localRotation = Quaternion.Slerp (Quaternion.Euler (from), Quaternion.Euler (to), factor);
	}

	public static TweenRotation Begin (GameObject go, float duration, Quaternion rot)
	{
		TweenRotation comp = Begin<TweenRotation> (go, duration);
		comp.from = comp.rotation.eulerAngles;
		comp.to = rot.eulerAngles;
		if (duration <= 0f) { comp.Sample (1f, true); comp.enabled = false; }
		return comp;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;
	/// <summary>Asks the UITable above to lay out again while the scale changes.</summary>
	public bool updateTable = false;

	public Vector3 scale { get { return transform.localScale; } set { transform.localScale = value; } }

	protected override void OnUpdate (float factor, bool isFinished)
	{
		transform.localScale = from * (1f - factor) + to * factor;
		if (updateTable) {
			UITable table = NGUITools.FindInParents<UITable> (gameObject);
			if (table != null) table.repositionNow = true;
			else updateTable = false;
		}
	}

	public static TweenScale Begin (GameObject go, float duration, Vector3 scale)
	{
		TweenScale comp = Begin<TweenScale> (go, duration);
		comp.from = comp.scale;
		comp.to = scale;
		if (duration <= 0f) { comp.Sample (1f, true); comp.enabled = false; }
		return comp;
	}
}

public class TweenColor : UITweener
{
	public Color from = Color.white;
	public Color to = Color.white;

	/// <summary>The color of the widget on the object, else of its renderer's material.</summary>
	public Color color {
		get {
			UIWidget w = GetComponent<UIWidget> ();
			if (w != null) return w.color;
			Renderer r = GetComponent<Renderer> ();
			return r != null && r.material != null ? r.material.color : Color.black;
		}
		set {
			UIWidget w = GetComponent<UIWidget> ();
			if (w != null) { w.color = value; return; }
			Renderer r = GetComponent<Renderer> ();
			if (r != null && r.material != null) r.material.color = value;
		}
	}

	protected override void OnUpdate (float factor, bool isFinished) { color = Color.Lerp (from, to, factor); }

	public static TweenColor Begin (GameObject go, float duration, Color color)
	{
		TweenColor comp = Begin<TweenColor> (go, duration);
		comp.from = comp.color;
		comp.to = color;
		if (duration <= 0f) { comp.Sample (1f, true); comp.enabled = false; }
		return comp;
	}
}

// Stand-in for NGUI 2.x's widgets, panel and root: UIWidget (color, alpha, pivot, depth, size used for
// layout), UILabel (its text), UISprite (spriteName, fillAmount), UITexture (material), UIPanel (alpha,
// clipRange) and UIRoot (scaling style, active height, pixel size adjustment, root scale 2/height).
using System;
using System.Linq;
using UnityEngine;

public abstract class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	[SerializeField] Color mColor = Color.white;
	[SerializeField] Pivot mPivot = Pivot.Center;
	[SerializeField] int mDepth = 0;

	public Color color { get { return mColor; } set { mColor = value; } }
	public float alpha { get { return mColor.a; } set { Color c = mColor; c.a = value; mColor = c; } }
	public Pivot pivot { get { return mPivot; } set { mPivot = value; } }
	public int depth { get { return mDepth; } set { mDepth = value; } }
	public Transform cachedTransform { get { return transform; } }

	/// <summary>The panel that draws this widget: the nearest UIPanel up the hierarchy.</summary>
	public UIPanel panel { get { return NGUITools.FindInParents<UIPanel> (gameObject); } }

	/// <summary>Alpha as drawn: the widget's own alpha times its panel's.</summary>
	public float finalAlpha { get { UIPanel p = panel; return p != null ? mColor.a * p.alpha : mColor.a; } }

	/// <summary>Drawn at all: enabled, in an active hierarchy, and not fully transparent.</summary>
	public bool isVisible { get { return enabled && gameObject.activeInHierarchy && finalAlpha > 0.001f; } }

	/// <summary>Size in units of the transform's scale (a sprite is as big as its scale).</summary>
	public virtual Vector2 relativeSize { get { return Vector2.one; } }

	/// <summary>Where the widget's rectangle lies around its transform's origin (NGUI 2.x, no padding).</summary>
	public Vector2 pivotOffset {
		get {
			Vector2 v = Vector2.zero;
			Pivot pv = mPivot;
			if (pv == Pivot.Top || pv == Pivot.Center || pv == Pivot.Bottom) v.x = -0.5f;
			else if (pv == Pivot.TopRight || pv == Pivot.Right || pv == Pivot.BottomRight) v.x = -1f;
			if (pv == Pivot.Left || pv == Pivot.Center || pv == Pivot.Right) v.y = 0.5f;
			else if (pv == Pivot.BottomLeft || pv == Pivot.Bottom || pv == Pivot.BottomRight) v.y = 1f;
			return v;
		}
	}
}

public class UILabel : UIWidget
{
	[SerializeField] string mText = "";

	public string text {
		get { return mText; }
		set { mText = value ?? ""; }
	}

	/// <summary>Printed size in units of the font size (the transform's scale): the widest line at about half
	/// an em per character, one unit per line; colour symbols take no room.</summary>
	public override Vector2 relativeSize {
		get {
			string[] lines = NGUITools.StripSymbols (mText).Split ('\n');
			float width = lines.Max (l => l.Length) * 0.5f;
			return new Vector2 (Mathf.Max (1f, width), Mathf.Max (1f, lines.Length));
		}
	}
}

public class UISprite : UIWidget
{
	[SerializeField] string mSpriteName = "";
	[SerializeField] float mFillAmount = 1f;

	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01 (value); } }
}

public class UITexture : UIWidget
{
	[SerializeField] Material mMat;

	public Material material { get { return mMat; } set { mMat = value; } }
	public Texture mainTexture {
		get { return mMat != null ? mMat.mainTexture : null; }
		set { if (mMat == null) mMat = new Material (Shader.Find ("Unlit/Texture")); mMat.mainTexture = value; }
	}
}

public class UIPanel : MonoBehaviour
{
	[SerializeField] float mAlpha = 1f;
	[SerializeField] Vector4 mClipRange = Vector4.zero;

	public float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01 (value); } }

	/// <summary>Clipping rectangle: x, y = center, z, w = width, height, in the panel's local units.</summary>
	public Vector4 clipRange { get { return mClipRange; } set { mClipRange = value; } }
}

public class UIRoot : MonoBehaviour
{
	public enum Scaling { PixelPerfect, FixedSize, FixedSizeOnMobiles }

	public Scaling scalingStyle = Scaling.PixelPerfect;
	public int manualHeight = 720;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;

	static bool IsMobile { get { return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer; } }

	/// <summary>The height in virtual pixels the UI is laid out for.</summary>
	public int activeHeight {
		get {
			int height = Mathf.Max (2, Screen.height);
			if (scalingStyle == Scaling.FixedSize || (scalingStyle == Scaling.FixedSizeOnMobiles && IsMobile)) return manualHeight;
			if (height < minimumHeight) return minimumHeight;
			if (height > maximumHeight) return maximumHeight;
			return height;
		}
	}

	/// <summary>Virtual pixels per screen pixel: 1 when pixel perfect within the limits.</summary>
	public float pixelSizeAdjustment { get { return GetPixelSizeAdjustment (Screen.height); } }

	public float GetPixelSizeAdjustment (int height)
	{
		height = Mathf.Max (2, height);
		if (scalingStyle == Scaling.FixedSize || (scalingStyle == Scaling.FixedSizeOnMobiles && IsMobile)) return (float)manualHeight / height;
		if (height < minimumHeight) return (float)minimumHeight / height;
		if (height > maximumHeight) return (float)maximumHeight / height;
		return 1f;
	}

	void Start () { Update (); }

	/// <summary>Scales the root so that activeHeight virtual pixels span two world units (an orthographic
	/// camera of size 1 shows the whole height).</summary>
	void Update ()
	{
		float h = activeHeight;
		if (h <= 0f) return;
		float size = 2f / h;
		Vector3 ls = transform.localScale;
		if (ls.x != size || ls.y != size || ls.z != size) transform.localScale = new Vector3 (size, size, size);
	}
}

// Stand-in for NGUI 2.x's layout and scrolling: UITable and UIGrid (lay their children out one after
// another, ordered by name), UIDraggablePanel (a clipped panel whose content can be reset to its start),
// SpringPanel and SpringPosition (spring an object's local position to a target over frames).
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	/// <summary>Children per row; 0 puts them all in one row, 1 makes a vertical list.</summary>
	public int columns = 0;
	public Vector2 padding = Vector2.zero;
	public bool hideInactive = true;
	public bool repositionNow = false;

	bool mStarted;

	/// <summary>The children to lay out, ordered by name as NGUI's table does (inactive ones left out).</summary>
	public List<Transform> children {
		get {
			var list = new List<Transform> ();
			foreach (Transform child in transform)
				if (child != null && (!hideInactive || NGUITools.GetActive (child.gameObject))) list.Add (child);
			list.Sort (SortByName);
			return list;
		}
	}

	internal static int SortByName (Transform a, Transform b) { return string.Compare (a.name, b.name, System.StringComparison.InvariantCulture); }

	void Start () { mStarted = true; Reposition (); }

	void LateUpdate ()
	{
		if (repositionNow) { repositionNow = false; Reposition (); }
	}

	/// <summary>Places the children one after another, each sized by its widgets; before Start it waits for it.</summary>
	public void Reposition ()
	{
		if (!mStarted) { repositionNow = true; return; }
		List<Transform> ch = children;
		if (ch.Count > 0) RepositionVariableSize (ch);
	}

	void RepositionVariableSize (List<Transform> ch)
	{
		int cols = columns > 0 ? ch.Count / columns + 1 : 1;
		int rows = columns > 0 ? columns : ch.Count;
		var bounds = new Bounds[cols, rows];
		var boundsRows = new Bounds[rows];
		var boundsCols = new Bounds[cols];
		int x = 0, y = 0;
		foreach (Transform t in ch) {
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds (t);
			Vector3 scale = t.localScale;
			b.min = Vector3.Scale (b.min, scale);
			b.max = Vector3.Scale (b.max, scale);
			bounds [y, x] = b;
			boundsRows [x].Encapsulate (b);
			boundsCols [y].Encapsulate (b);
			if (++x >= columns && columns > 0) { x = 0; ++y; }
		}
		x = 0; y = 0;
		float xOffset = 0f, yOffset = 0f;
		foreach (Transform t in ch) {
			Bounds b = bounds [y, x], br = boundsRows [x], bc = boundsCols [y];
			Vector3 pos = t.localPosition;
			pos.x = xOffset + b.extents.x - b.center.x + b.min.x - br.min.x + padding.x;
			pos.y = -yOffset - b.extents.y - b.center.y + (b.max.y - b.min.y - bc.max.y + bc.min.y) * 0.5f - padding.y;
			xOffset += br.max.x - br.min.x + padding.x * 2f;
			t.localPosition = pos;
			if (++x >= columns && columns > 0) {
				x = 0; ++y;
				xOffset = 0f;
				yOffset += bc.size.y + padding.y * 2f;
			}
		}
	}
}

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	/// <summary>Cells per line before a new line starts; 0 means one line.</summary>
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool repositionNow = false;
	public bool sorted = false;
	public bool hideInactive = true;

	bool mStarted;

	void Start () { mStarted = true; Reposition (); }

	void Update ()
	{
		if (repositionNow) { repositionNow = false; Reposition (); }
	}

	/// <summary>Puts the children on a grid of cells, in name order when sorted; before Start it waits for it.</summary>
	public void Reposition ()
	{
		if (!mStarted) { repositionNow = true; return; }
		var list = new List<Transform> ();
		foreach (Transform t in transform)
			if (t != null && (!hideInactive || NGUITools.GetActive (t.gameObject))) list.Add (t);
		if (sorted) list.Sort (UITable.SortByName);
		int x = 0, y = 0;
		foreach (Transform t in list) {
			float depth = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3 (cellWidth * x, -cellHeight * y, depth)
				: new Vector3 (cellWidth * y, -cellHeight * x, depth);
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
		}
		UIDraggablePanel drag = NGUITools.FindInParents<UIDraggablePanel> (gameObject);
		if (drag != null) drag.UpdateScrollbars (true);
	}
}

[RequireComponent (typeof (UIPanel))]
public class UIDraggablePanel : MonoBehaviour
{
	/// <summary>Axes the content moves along (1 = free, 0 = fixed).</summary>
	public Vector3 scale = Vector3.one;
	public float scrollWheelFactor = 0f;
	public float momentumAmount = 35f;
	/// <summary>Where ResetPosition puts the view: 0,0 = content's top-left, 1,1 = bottom-right.</summary>
	public Vector2 relativePositionOnReset = Vector2.zero;

	UIPanel mPanel { get { return GetComponent<UIPanel> (); } }

	/// <summary>Bounds of the content's widgets in the panel's space.</summary>
	public Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds (transform, transform); } }

	/// <summary>Scrolls the content back to its start (relativePositionOnReset).</summary>
	public void ResetPosition ()
	{
		SetDragAmount (relativePositionOnReset.x, relativePositionOnReset.y, false);
	}

	/// <summary>Moves the content so that the clip area shows the part at x, y (0..1) of the content's bounds.</summary>
	public void SetDragAmount (float x, float y, bool updateScrollbars)
	{
		UIPanel panel = mPanel;
		if (panel == null) return;
		Vector4 cr = panel.clipRange;
		if (cr.z <= 0f || cr.w <= 0f) return;
		Bounds b = bounds;
		if (b.min.x == b.max.x || b.min.y == b.max.y) return;
		float hx = cr.z * 0.5f, hy = cr.w * 0.5f;
		float left = b.min.x + hx, right = b.max.x - hx;
		float bottom = b.min.y + hy, top = b.max.y - hy;
		float ox = Mathf.Lerp (left, right, x);
		float oy = Mathf.Lerp (top, bottom, y);
		if (!updateScrollbars) {
			Vector3 pos = transform.localPosition;
			if (scale.x != 0f) pos.x += cr.x - ox;
			if (scale.y != 0f) pos.y += cr.y - oy;
			transform.localPosition = pos;
		}
		if (scale.x != 0f) cr.x = ox;
		if (scale.y != 0f) cr.y = oy;
		panel.clipRange = cr;
	}

	/// <summary>Moves the content by the offset; the clip area stays where it is on screen.</summary>
	public void MoveRelative (Vector3 relative)
	{
		transform.localPosition += relative;
		UIPanel panel = mPanel;
		if (panel == null) return;
		Vector4 cr = panel.clipRange;
		cr.x -= relative.x;
		cr.y -= relative.y;
		panel.clipRange = cr;
	}

	/// <summary>NGUI updates its scroll bars here; the stand-in has no scroll bars, so there is nothing to move.</summary>
	public void UpdateScrollbars (bool recalculateBounds) { }
}

public class SpringPanel : IgnoreTimeScale
{
	public Vector3 target = Vector3.zero;
	public float strength = 10f;

	float mThreshold;

	/// <summary>Springs the panel's local position towards target and moves the clip area the other way, so
	/// the content scrolls; stops (disables itself) on arrival.</summary>
	void Update ()
	{
		float delta = UpdateRealTimeDelta ();
		if (mThreshold == 0f) mThreshold = (target - transform.localPosition).magnitude * 0.005f;
		bool arrived = false;
		Vector3 before = transform.localPosition;
		Vector3 after = NGUIMath.SpringLerp (before, target, strength, delta);
		if (mThreshold >= (after - target).magnitude) { after = target; arrived = true; }
		transform.localPosition = after;
		UIPanel panel = GetComponent<UIPanel> ();
		if (panel != null) {
			Vector4 cr = panel.clipRange;
			cr.x -= after.x - before.x;
			cr.y -= after.y - before.y;
			panel.clipRange = cr;
		}
		if (arrived) enabled = false;
	}

	protected override void OnEnable () { base.OnEnable (); mThreshold = 0f; }

	public static SpringPanel Begin (GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel> ();
		if (sp == null) sp = go.AddComponent<SpringPanel> ();
		sp.target = pos;
		sp.strength = strength;
		if (!sp.enabled) { sp.mThreshold = 0f; sp.enabled = true; }
		return sp;
	}
}

public class SpringPosition : IgnoreTimeScale
{
	public Vector3 target = Vector3.zero;
	public float strength = 10f;
	public bool worldSpace = false;
	public bool ignoreTimeScale = false;

	float mThreshold;

	Vector3 Current {
		get { return worldSpace ? transform.position : transform.localPosition; }
		set { if (worldSpace) transform.position = value; else transform.localPosition = value; }
	}

	void Update ()
	{
		float delta = ignoreTimeScale ? UpdateRealTimeDelta () : Time.deltaTime;
		if (mThreshold == 0f) mThreshold = (target - Current).magnitude * 0.001f;
		Current = NGUIMath.SpringLerp (Current, target, strength, delta);
		if (mThreshold >= (target - Current).magnitude) {
			Current = target;
			enabled = false;
		}
	}

	protected override void OnEnable () { base.OnEnable (); mThreshold = 0f; }

	public static SpringPosition Begin (GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition> ();
		if (sp == null) sp = go.AddComponent<SpringPosition> ();
		sp.target = pos;
		sp.strength = strength;
		if (!sp.enabled) { sp.mThreshold = 0f; sp.enabled = true; }
		return sp;
	}
}

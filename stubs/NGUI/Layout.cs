// Stand-in for NGUI 2.x's layout and scrolling: UITable and UIGrid (lay their active children out one
// after another in name order), UIDraggablePanel (a clipped panel scrolled back to its start on request),
// SpringPanel and SpringPosition (move an object's local position to a target over frames).
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	/// <summary>Children per row; 0 puts them all in one row.</summary>
	public int columns = 0;
	public Vector2 padding = Vector2.zero;

	internal static List<Transform> Children (Transform parent)
	{
		var list = new List<Transform> ();
		foreach (Transform t in parent) if (t.gameObject.activeSelf) list.Add (t);
		list.Sort ((a, b) => string.CompareOrdinal (a.name, b.name));
		return list;
	}

	void Start () { Reposition (); }

	/// <summary>Places each child, by the size of its widgets plus padding on every side, to the right of
	/// the one before it; after `columns` children a new row starts below the tallest of the row.</summary>
	public void Reposition ()
	{
		float x = 0f, y = 0f, rowHeight = 0f;
		int n = 0;
		foreach (Transform t in Children (transform)) {
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds (t);
			Vector3 min = Vector3.Scale (b.min, t.localScale), max = Vector3.Scale (b.max, t.localScale);
			t.localPosition = new Vector3 (x + padding.x - min.x, -y - padding.y - max.y, t.localPosition.z);
			x += max.x - min.x + 2f * padding.x;
			rowHeight = Mathf.Max (rowHeight, max.y - min.y + 2f * padding.y);
			if (columns > 0 && ++n % columns == 0) { x = 0f; y += rowHeight; rowHeight = 0f; }
		}
	}
}

public class UIGrid : MonoBehaviour
{
	/// <summary>Cells per row; 0 puts them all in one row.</summary>
	public int maxPerLine = 0;
	public float cellWidth = 100f;
	public float cellHeight = 100f;

	void Start () { Reposition (); }

	/// <summary>Puts the children on cells of cellWidth x cellHeight, left to right, rows downwards.</summary>
	public void Reposition ()
	{
		int i = 0;
		foreach (Transform t in UITable.Children (transform)) {
			int col = maxPerLine > 0 ? i % maxPerLine : i, row = maxPerLine > 0 ? i / maxPerLine : 0;
			t.localPosition = new Vector3 (col * cellWidth, -row * cellHeight, t.localPosition.z);
			i++;
		}
	}
}

/// <summary>The content is the panel's children; scrolling moves the panel and its clip rectangle the
/// opposite way, so the rectangle stays put on screen.</summary>
public class UIDraggablePanel : MonoBehaviour
{
	/// <summary>Settings the game tunes for a mouse wheel and for drag momentum; the player has neither.</summary>
	public float scrollWheelFactor = 0.25f, momentumAmount = 1f;

	Vector3 mStart;
	bool mStarted;

	void Start () { mStart = transform.localPosition; mStarted = true; }

	/// <summary>Scrolls back to where the panel was at its start.</summary>
	public void ResetPosition () { if (mStarted) Scroll (transform, mStart); }

	/// <summary>The stand-in draws no scroll bars, so they have nothing to follow.</summary>
	public void UpdateScrollbars (bool recalculateBounds) { }

	internal static void Scroll (Transform t, Vector3 pos)
	{
		UIPanel panel = t.GetComponent<UIPanel> ();
		if (panel != null) {
			Vector3 d = pos - t.localPosition;
			panel.clipRange = new Vector4 (panel.clipRange.x - d.x, panel.clipRange.y - d.y, panel.clipRange.z, panel.clipRange.w);
		}
		t.localPosition = pos;
	}
}

/// <summary>Springs a panel to a target, scrolling its content (see UIDraggablePanel).</summary>
public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	float mStrength = 10f;

	void Update ()
	{
		Vector3 pos = SpringPosition.Next (transform.localPosition, target, mStrength);
		UIDraggablePanel.Scroll (transform, pos);
		if (pos == target) enabled = false;
	}

	public static SpringPanel Begin (GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel> ();
		if (sp == null) sp = go.AddComponent<SpringPanel> ();
		sp.target = pos;
		sp.mStrength = strength;
		sp.enabled = true;
		return sp;
	}
}

/// <summary>Springs an object's local position to a target.</summary>
public class SpringPosition : MonoBehaviour
{
	Vector3 mTarget;
	float mStrength = 10f;

	void Update ()
	{
		transform.localPosition = Next (transform.localPosition, mTarget, mStrength);
		if (transform.localPosition == mTarget) enabled = false;
	}

	public static SpringPosition Begin (GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition> ();
		if (sp == null) sp = go.AddComponent<SpringPosition> ();
		sp.mTarget = pos;
		sp.mStrength = strength;
		sp.enabled = true;
		return sp;
	}

	/// <summary>One frame of a spring: the share 1 - e^(-strength * deltaTime) of the gap closed, the
	/// target itself once less than a hundredth of a unit is left.</summary>
	internal static Vector3 Next (Vector3 pos, Vector3 target, float strength)
	{
		pos = Vector3.Lerp (pos, target, 1f - Mathf.Exp (-strength * Time.deltaTime));
		return (target - pos).magnitude < 0.01f ? target : pos;
	}
}

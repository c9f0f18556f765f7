// Stand-in for NGUI 2.x's static helpers NGUITools (activation, adding and destroying children, finding
// components and cameras, widget colliders, colour parsing) and NGUIMath (widget bounds, spring lerp).
using System;
using System.Reflection;
using UnityEngine;

public static class NGUITools
{
	/// <summary>Active in the scene (the object and all its parents active).</summary>
	public static bool GetActive (GameObject go) { return go != null && go.activeInHierarchy; }

	/// <summary>Activates or deactivates the object. As NGUI 2.x does for Unity 3.5-style hierarchies, activating
	/// an object whose children are all inactive activates the children too (recursively).</summary>
	public static void SetActive (GameObject go, bool state)
	{
		if (go == null) return;
		if (state) Activate (go.transform);
		else go.SetActive (false);
	}

	static void Activate (Transform t)
	{
		t.gameObject.SetActive (true);
		for (int i = 0; i < t.childCount; ++i)
			if (t.GetChild (i).gameObject.activeSelf) return;
		for (int i = 0; i < t.childCount; ++i) Activate (t.GetChild (i));
	}

	public static void SetActiveChildren (GameObject go, bool state)
	{
		if (go == null) return;
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; ++i) {
			if (state) Activate (t.GetChild (i));
			else t.GetChild (i).gameObject.SetActive (false);
		}
	}

	/// <summary>A new empty object under the parent, on the parent's layer, with an identity local transform.</summary>
	public static GameObject AddChild (GameObject parent)
	{
		var go = new GameObject ();
		Attach (go, parent);
		return go;
	}

	/// <summary>A copy of the prefab (Awake runs in Instantiate) placed under the parent like AddChild.</summary>
	public static GameObject AddChild (GameObject parent, GameObject prefab)
	{
		GameObject go = UnityEngine.Object.Instantiate (prefab);
		Attach (go, parent);
		return go;
	}

	static void Attach (GameObject go, GameObject parent)
	{
		if (go == null || parent == null) return;
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	/// <summary>Destroys at the end of the frame; a GameObject leaves its parent at once, so tables and grids
	/// no longer count it.</summary>
	public static void Destroy (UnityEngine.Object obj)
	{
		if (obj == null) return;
		if (obj is GameObject go) go.transform.parent = null;
		UnityEngine.Object.Destroy (obj);
	}

	public static T FindInParents<T> (GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent) {
			T comp = t.gameObject.GetComponent<T> ();
			if (comp != null) return comp;
		}
		return null;
	}

	/// <summary>The first active camera whose culling mask includes the layer.</summary>
	public static Camera FindCameraForLayer (int layer)
	{
		int layerMask = 1 << layer;
		foreach (Camera cam in UnityEngine.Object.FindObjectsOfType<Camera> ())
			if ((cam.cullingMask & layerMask) != 0) return cam;
		return null;
	}

	/// <summary>Gives the object a trigger BoxCollider that covers its widgets (replacing another collider).</summary>
	public static BoxCollider AddWidgetCollider (GameObject go)
	{
		if (go == null) return null;
		Collider col = go.GetComponent<Collider> ();
		BoxCollider box = col as BoxCollider;
		if (box == null) {
			if (col != null) UnityEngine.Object.DestroyImmediate (col);
			box = go.AddComponent<BoxCollider> ();
		}
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds (go.transform);
		box.isTrigger = true;
		box.center = b.center;
		box.size = new Vector3 (b.size.x, b.size.y, 0f);
		return box;
	}

	/// <summary>The object's path from its root, in quotes: "\"UI Root/Panel/Label\"".</summary>
	public static string GetHierarchy (GameObject obj)
	{
		string path = obj.name;
		while (obj.transform.parent != null) {
			obj = obj.transform.parent.gameObject;
			path = obj.name + "/" + path;
		}
		return "\"" + path + "\"";
	}

	/// <summary>A random integer from min to max, both included.</summary>
	public static int RandomRange (int min, int max)
	{
		if (min == max) return min;
		return UnityEngine.Random.Range (min, max + 1);
	}

	public static int HexToDecimal (char ch)
	{
		if (ch >= '0' && ch <= '9') return ch - '0';
		if (ch >= 'a' && ch <= 'f') return ch - 'a' + 10;
		if (ch >= 'A' && ch <= 'F') return ch - 'A' + 10;
		return 0xF;
	}

	/// <summary>The colour of six hex digits "rrggbb" starting at offset; alpha is 1.</summary>
	public static Color ParseColor (string text, int offset)
	{
		int r = (HexToDecimal (text [offset]) << 4) | HexToDecimal (text [offset + 1]);
		int g = (HexToDecimal (text [offset + 2]) << 4) | HexToDecimal (text [offset + 3]);
		int b = (HexToDecimal (text [offset + 4]) << 4) | HexToDecimal (text [offset + 5]);
		const float f = 1f / 255f;
		return new Color (f * r, f * g, f * b);
	}

	/// <summary>The colour as six hex digits "RRGGBB" (the form ParseColor and label markup read).</summary>
	public static string EncodeColor (Color c)
	{
		int i = (Mathf.RoundToInt (Mathf.Clamp01 (c.r) * 255f) << 16) | (Mathf.RoundToInt (Mathf.Clamp01 (c.g) * 255f) << 8) | Mathf.RoundToInt (Mathf.Clamp01 (c.b) * 255f);
		return i.ToString ("X6");
	}

	/// <summary>Label text without NGUI's colour symbols "[rrggbb]" and "[-]".</summary>
	public static string StripSymbols (string text)
	{
		if (text == null) return "";
		for (int i = 0; i < text.Length; ) {
			if (text [i] == '[') {
				if (i + 2 < text.Length && text [i + 1] == '-' && text [i + 2] == ']') { text = text.Remove (i, 3); continue; }
				if (i + 7 < text.Length && text [i + 7] == ']' && IsHex (text.Substring (i + 1, 6))) { text = text.Remove (i, 8); continue; }
			}
			++i;
		}
		return text;
	}

	static bool IsHex (string s)
	{
		foreach (char c in s) if (!Uri.IsHexDigit (c)) return false;
		return true;
	}
}

public static class NGUIMath
{
	/// <summary>Bounds of the active widgets under trans, in world space.</summary>
	public static Bounds CalculateAbsoluteWidgetBounds (Transform trans)
	{
		return WidgetBounds (trans, Matrix4x4.identity, trans.position);
	}

	/// <summary>Bounds of the active widgets under trans, in trans's local space.</summary>
	public static Bounds CalculateRelativeWidgetBounds (Transform trans) { return CalculateRelativeWidgetBounds (trans, trans); }

	public static Bounds CalculateRelativeWidgetBounds (Transform root, Transform child)
	{
		return WidgetBounds (child, root.worldToLocalMatrix, Vector3.zero);
	}

	static Bounds WidgetBounds (Transform trans, Matrix4x4 toSpace, Vector3 empty)
	{
		UIWidget[] widgets = trans.GetComponentsInChildren<UIWidget> ();
		if (widgets.Length == 0) return new Bounds (empty, Vector3.zero);
		Vector3 vMin = new Vector3 (float.MaxValue, float.MaxValue, float.MaxValue);
		Vector3 vMax = new Vector3 (float.MinValue, float.MinValue, float.MinValue);
		foreach (UIWidget w in widgets) {
			Vector2 size = w.relativeSize;
			Vector2 offset = w.pivotOffset;
			float x = (offset.x + 0.5f) * size.x;
			float y = (offset.y - 0.5f) * size.y;
			size *= 0.5f;
			Transform wt = w.transform;
			foreach (Vector3 corner in new [] {
				new Vector3 (x - size.x, y - size.y, 0f), new Vector3 (x - size.x, y + size.y, 0f),
				new Vector3 (x + size.x, y + size.y, 0f), new Vector3 (x + size.x, y - size.y, 0f) }) {
				Vector3 v = toSpace.MultiplyPoint3x4 (wt.TransformPoint (corner));
				vMax = Vector3.Max (v, vMax);
				vMin = Vector3.Min (v, vMin);
			}
		}
		var b = new Bounds (vMin, Vector3.zero);
		b.Encapsulate (vMax);
		return b;
	}

	/// <summary>How far a spring of this strength closes the gap in deltaTime (stepped per millisecond).</summary>
	public static float SpringLerp (float strength, float deltaTime)
	{
		if (deltaTime > 1f) deltaTime = 1f;
		int ms = Mathf.RoundToInt (deltaTime * 1000f);
		deltaTime = 0.001f * strength;
		float cumulative = 0f;
		for (int i = 0; i < ms; ++i) cumulative = Mathf.Lerp (cumulative, 1f, deltaTime);
		return cumulative;
	}

	public static Vector3 SpringLerp (Vector3 from, Vector3 to, float strength, float deltaTime)
	{
		return Vector3.Lerp (from, to, SpringLerp (strength, deltaTime));
	}
}

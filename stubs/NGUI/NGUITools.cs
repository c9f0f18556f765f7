// Stand-in for NGUI 2.x's static helpers: NGUITools (activating, adding and destroying objects, finding
// components and cameras, widget colliders, hex colours, random numbers, hierarchy paths) and NGUIMath
// (the box the widgets under a transform cover).
using System.Globalization;
using UnityEngine;

public static class NGUITools
{
	public static void SetActive (GameObject go, bool state) { if (go != null) go.SetActive (state); }

	public static void SetActiveChildren (GameObject go, bool state)
	{
		foreach (Transform t in go.transform) t.gameObject.SetActive (state);
	}

	/// <summary>A copy of the prefab under the parent, on the parent's layer, at the parent's origin.</summary>
	public static GameObject AddChild (GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate (prefab);
		go.transform.parent = parent.transform;
		go.transform.localPosition = Vector3.zero;
		go.transform.localRotation = Quaternion.identity;
		go.transform.localScale = Vector3.one;
		go.layer = parent.layer;
		return go;
	}

	/// <summary>Destroys at the end of the frame; a GameObject leaves its parent at once, so that a table
	/// repositioned in the same frame no longer counts it.</summary>
	public static void Destroy (Object obj)
	{
		if (obj == null) return;
		if (obj is GameObject go) go.transform.parent = null;
		Object.Destroy (obj);
	}

	public static T FindInParents<T> (GameObject go) where T : Component
	{
		for (Transform t = go != null ? go.transform : null; t != null; t = t.parent) {
			T comp = t.GetComponent<T> ();
			if (comp != null) return comp;
		}
		return null;
	}

	/// <summary>The first camera that draws the layer.</summary>
	public static Camera FindCameraForLayer (int layer)
	{
		foreach (Camera cam in Object.FindObjectsOfType<Camera> ())
			if ((cam.cullingMask & (1 << layer)) != 0) return cam;
		return null;
	}

	/// <summary>Gives the object a trigger box collider over its widgets.</summary>
	public static BoxCollider AddWidgetCollider (GameObject go)
	{
		BoxCollider box = go.GetComponent<BoxCollider> ();
		if (box == null) box = go.AddComponent<BoxCollider> ();
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds (go.transform);
		box.isTrigger = true;
		box.center = b.center;
		box.size = new Vector3 (b.size.x, b.size.y, 0f);
		return box;
	}

	/// <summary>The colour of the six hex digits "rrggbb" at offset; opaque.</summary>
	public static Color ParseColor (string text, int offset)
	{
		int rgb = int.Parse (text.Substring (offset, 6), NumberStyles.HexNumber);
		return new Color ((rgb >> 16) / 255f, ((rgb >> 8) & 0xff) / 255f, (rgb & 0xff) / 255f);
	}

	/// <summary>A random integer from min to max, both included.</summary>
	public static int RandomRange (int min, int max) { return Random.Range (min, max + 1); }

	/// <summary>The object's path from its root, "Root/Parent/Object".</summary>
	public static string GetHierarchy (GameObject go)
	{
		string path = go.name;
		for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
		return path;
	}
}

public static class NGUIMath
{
	/// <summary>The box the active widgets under trans cover, in world space.</summary>
	public static Bounds CalculateAbsoluteWidgetBounds (Transform trans) { return WidgetBounds (trans, null); }

	/// <summary>The box the active widgets under trans cover, in trans's own space.</summary>
	public static Bounds CalculateRelativeWidgetBounds (Transform trans) { return WidgetBounds (trans, trans); }

	/// <summary>Each widget is a rectangle of its Size around its transform's origin; with no widgets, an
	/// empty box at the origin.</summary>
	static Bounds WidgetBounds (Transform trans, Transform space)
	{
		bool any = false;
		var b = new Bounds (space == null ? trans.position : Vector3.zero, Vector3.zero);
		foreach (UIWidget w in trans.GetComponentsInChildren<UIWidget> ()) {
			Vector2 h = w.Size * 0.5f;
			foreach (Vector3 corner in new [] { new Vector3 (-h.x, -h.y, 0f), new Vector3 (h.x, h.y, 0f), new Vector3 (-h.x, h.y, 0f), new Vector3 (h.x, -h.y, 0f) }) {
				Vector3 p = w.transform.TransformPoint (corner);
				if (space != null) p = space.InverseTransformPoint (p);
				if (any) b.Encapsulate (p); else b = new Bounds (p, Vector3.zero);
				any = true;
			}
		}
		return b;
	}
}

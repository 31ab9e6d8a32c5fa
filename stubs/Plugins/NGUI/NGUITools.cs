// Stand-in for NGUI's NGUITools, NGUIMath and NGUIText (NGUI is not available here; there are no font metrics).
using System.Text.RegularExpressions;
using UnityEngine;

public static class NGUITools
{
	public static GameObject AddChild(GameObject parent)
	{
		GameObject go = new GameObject();
		Attach(parent, go);
		return go;
	}

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = Object.Instantiate(prefab);
		go.name = prefab.name;
		Attach(parent, go);
		return go;
	}

	public static T AddChild<T>(GameObject parent) where T : Component
	{
		GameObject go = AddChild(parent);
		go.name = typeof(T).Name;
		return go.AddComponent<T>();
	}

	static void Attach(GameObject parent, GameObject go)
	{
		if (parent == null) return;
		Transform t = go.transform;
		t.parent = parent.transform;
		t.localPosition = Vector3.zero;
		t.localRotation = Quaternion.identity;
		t.localScale = Vector3.one;
		go.layer = parent.layer;
	}

	public static void Destroy(Object obj)
	{
		if (obj == null) return;
		GameObject go = obj as GameObject;
		if (go != null) go.transform.parent = null;
		Object.Destroy(obj);
	}

	public static void SetActive(GameObject go, bool state)
	{
		if (go != null) go.SetActive(state);
	}

	public static void SetActiveChildren(GameObject go, bool state)
	{
		Transform t = go.transform;
		for (int i = 0; i < t.childCount; i++) t.GetChild(i).gameObject.SetActive(state);
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}
}

public static class NGUIMath
{
	// Bounds of every widget under the transform, in world space.
	public static Bounds CalculateAbsoluteWidgetBounds(Transform trans)
	{
		UIWidget[] widgets = trans.GetComponentsInChildren<UIWidget>();
		if (widgets.Length == 0) return new Bounds(trans.position, Vector3.zero);
		Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
		Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
		foreach (UIWidget w in widgets)
		{
			foreach (Vector3 c in w.worldCorners)
			{
				min = Vector3.Min(min, c);
				max = Vector3.Max(max, c);
			}
		}
		Bounds b = new Bounds(min, Vector3.zero);
		b.Encapsulate(max);
		return b;
	}
}

public static class NGUIText
{
	public enum Alignment { Automatic, Left, Center, Right, Justified }

	// The line being fitted: its width in pixels and the glyph size (every glyph counts as one size wide).
	public static int rectWidth = 1000000;
	public static int fontSize = 16;

	static readonly Regex symbols = new Regex(@"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[bius]|/?sub|/?sup|/?c|/url|url=[^\]]*)\]");

	public static string StripSymbols(string text)
	{
		return text == null ? null : symbols.Replace(text, "");
	}

	// The end of the text that fits on one line.
	public static string GetEndOfLineThatFits(string text)
	{
		if (string.IsNullOrEmpty(text)) return "";
		// With rectWidth 100 and fontSize 16, 6 characters fit, so the last 6 characters come
		// back; NGUI measures each glyph with the font instead.
		int fits = Mathf.Max(1, rectWidth / Mathf.Max(1, fontSize));
		return fits >= text.Length ? text : text.Substring(text.Length - fits);
	}
}

// Stand-in for NGUI's UIScrollView, UIDragScrollView, UICenterOnChild, UIGrid and UITable (NGUI is not available here).
using System.Collections.Generic;
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public delegate void OnDragNotification();

	public OnDragNotification onDragFinished;

	UIPanel mPanel;

	public UIPanel panel
	{
		get
		{
			if (mPanel == null) mPanel = GetComponent<UIPanel>();
			return mPanel;
		}
	}

	// Moves the content by the offset, keeping the clipped area over it as NGUI does.
	public virtual void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		if (panel != null)
		{
			Vector2 co = panel.clipOffset;
			panel.clipOffset = new Vector2(co.x - relative.x, co.y - relative.y);
		}
	}

	// x and y go from 0 (left / top edge of the content in view) to 1 (right / bottom edge).
	public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		if (panel == null) return;
		Bounds b = NGUIMath.CalculateAbsoluteWidgetBounds(transform);
		Vector3 min = transform.InverseTransformPoint(b.min), max = transform.InverseTransformPoint(b.max);
		Vector4 cr = panel.baseClipRegion;
		float left = Mathf.Lerp(min.x, Mathf.Max(min.x, max.x - cr.z), x);
		float top = Mathf.Lerp(max.y, Mathf.Min(max.y, min.y + cr.w), y);
		Vector2 target = new Vector2(left + cr.z * 0.5f - cr.x, top - cr.w * 0.5f - cr.y);
		Vector2 co = panel.clipOffset;
		MoveRelative(new Vector3(co.x - target.x, co.y - target.y, 0f));
	}

	public void ResetPosition()
	{
		SetDragAmount(0f, 0f, false);
	}

	public virtual void UpdatePosition()
	{
	}
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;

	// Sent by the input (UICamera) when a drag on this object ends: the scroll view's drag is over.
	void OnDragEnd()
	{
		if (scrollView != null && scrollView.onDragFinished != null)
			scrollView.onDragFinished();
	}
}

public class UICenterOnChild : MonoBehaviour
{
	GameObject mCenteredObject;

	public GameObject centeredObject { get { return mCenteredObject; } }

	// Centers on the active child nearest to the middle of the clipped area.
	public void Recenter()
	{
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		if (panel == null) return;
		Vector3 center = PanelCenter(panel);
		Transform closest = null;
		float min = float.MaxValue;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform t = transform.GetChild(i);
			if (!t.gameObject.activeInHierarchy) continue;
			float d = (t.position - center).sqrMagnitude;
			if (d < min) { min = d; closest = t; }
		}
		if (closest != null) CenterOn(closest);
	}

	public void CenterOn(Transform target)
	{
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		mCenteredObject = target != null ? target.gameObject : null;
		if (panel == null || target == null) return;
		Transform pt = panel.transform;
		Vector3 offset = pt.InverseTransformPoint(target.position) - pt.InverseTransformPoint(PanelCenter(panel));
		UIScrollView sv = panel.GetComponent<UIScrollView>();
		if (sv != null) sv.MoveRelative(-offset);
		else pt.localPosition -= offset;
	}

	static Vector3 PanelCenter(UIPanel panel)
	{
		Vector4 cr = panel.baseClipRegion;
		Vector2 co = panel.clipOffset;
		return panel.transform.TransformPoint(new Vector3(cr.x + co.x, cr.y + co.y, 0f));
	}
}

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool hideInactive = true;
	public bool repositionNow = false;

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	// Lays the children out in rows (or columns) of maxPerLine cells, in name order.
	public void Reposition()
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform t = transform.GetChild(i);
			if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
		}
		list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		int x = 0, y = 0;
		foreach (Transform t in list)
		{
			float z = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, -cellHeight * y, z)
				: new Vector3(cellWidth * y, -cellHeight * x, z);
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
		}
	}
}

public class UITable : MonoBehaviour
{
	public Vector2 padding = Vector2.zero;
	public bool hideInactive = true;
	public bool repositionNow = false;

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	// Stacks the children top to bottom in name order, each taking its widget's height.
	public void Reposition()
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform t = transform.GetChild(i);
			if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
		}
		list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		float y = -padding.y;
		foreach (Transform t in list)
		{
			t.localPosition = new Vector3(padding.x, y, t.localPosition.z);
			UIWidget w = t.GetComponent<UIWidget>();
			y -= (w != null ? w.height : 0) + padding.y * 2f;
		}
	}
}

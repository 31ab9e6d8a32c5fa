// Stand-in for the NGUI_Lists add-on's UIDraggablePanel2 and UIListItem (the add-on is not available here): one item per index, made from the template.
using System.Collections.Generic;
using UnityEngine;

namespace NGUI_Lists
{
	// Placeholder so that `using NGUI_Lists;` binds; the add-on's types are in the global namespace.
	internal class Placeholder { }
}

public class UIListItem
{
	public GameObject Target;
}

public class UIDraggablePanel2 : UIScrollView
{
	public delegate void ChangeIndexDelegate(UIListItem item, int index);

	public GameObject itemTemplate;
	// From one cell to the next, as the scene places them: a column, top to bottom, unless the scene gives another.
	public Vector3 cellOffset = new Vector3(0f, -100f, 0f);

	readonly List<UIListItem> mItems = new List<UIListItem>();

	// Every caller passes false as the third argument.
	public void Init(int count, ChangeIndexDelegate onChangeIndex, bool option)
	{
		RemoveAll();
		for (int i = 0; i < count; i++)
		{
			UIListItem item = new UIListItem();
			item.Target = itemTemplate != null ? NGUITools.AddChild(gameObject, itemTemplate) : NGUITools.AddChild(gameObject);
			item.Target.name = "Item_" + i;
			item.Target.SetActive(true);
			mItems.Add(item);
			if (onChangeIndex != null) onChangeIndex(item, i);
		}
		UpdatePosition();
	}

	public void RemoveAll()
	{
		foreach (UIListItem item in mItems) NGUITools.Destroy(item.Target);
		mItems.Clear();
	}

	// Lays the items out one after another, each the cell offset from the one before.
	public override void UpdatePosition()
	{
		for (int i = 0; i < mItems.Count; i++)
		{
			if (mItems[i].Target == null) continue;
			Transform t = mItems[i].Target.transform;
			t.localPosition = new Vector3(cellOffset.x * i, cellOffset.y * i, t.localPosition.z);
		}
	}

	public void UpdateCurrentPosition()
	{
		UpdatePosition();
	}
}

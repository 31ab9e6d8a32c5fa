/*
 * Walks up from the parent and calls the action on every T handler of the nearest ancestor that
 * has any, then stops. If no ancestor has one, nothing happens. E.g. if a grandparent and a
 * great-grandparent both carry T, only the grandparent's handlers run.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

public partial class NestedScrollRect
{
    private void DoForParents<T>(Action<T> action) where T : IEventSystemHandler
    {
        Transform parent = transform.parent;
        while (parent != null)
        {
            T[] handlers = parent.GetComponents<T>();
            if (handlers.Length > 0)
            {
                for (int i = 0; i < handlers.Length; i++)
                    action(handlers[i]);
                return;
            }
            parent = parent.parent;
        }
    }
}

/*
 * A ScrollRect that passes a drag to enclosing handlers when the drag runs along an axis it does
 * not scroll. OnBeginDrag picks the route once from the first delta and stores it in
 * _routeToParent. OnDrag and OnEndDrag follow that choice, and OnEndDrag clears it for the next
 * drag.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class NestedScrollRect : ScrollRect
{
    private bool _routeToParent = false;

    public override void OnInitializePotentialDrag(PointerEventData eventData)
    {
        DoForParents<IInitializePotentialDragHandler>((parent) => { parent.OnInitializePotentialDrag(eventData); });
        base.OnInitializePotentialDrag(eventData);
    }

    public override void OnDrag(PointerEventData eventData)
    {
        if (_routeToParent)
            DoForParents<IDragHandler>((parent) => { parent.OnDrag(eventData); });
        else
            base.OnDrag(eventData);
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        // A mostly horizontal drag on a vertical-only view, or a mostly vertical drag on a
        // horizontal-only view, goes to the parents. Equal deltas stay here.
        if (!horizontal && Math.Abs(eventData.delta.x) > Math.Abs(eventData.delta.y))
            _routeToParent = true;
        else if (!vertical && Math.Abs(eventData.delta.x) < Math.Abs(eventData.delta.y))
            _routeToParent = true;
        else
            _routeToParent = false;

        if (_routeToParent)
            DoForParents<IBeginDragHandler>((parent) => { parent.OnBeginDrag(eventData); });
        else
            base.OnBeginDrag(eventData);
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        if (_routeToParent)
            DoForParents<IEndDragHandler>((parent) => { parent.OnEndDrag(eventData); });
        else
            base.OnEndDrag(eventData);
        _routeToParent = false;
    }
}

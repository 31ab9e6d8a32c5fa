#if UNITY_EDITOR
#define DEBUGGING
#endif
using System.Diagnostics.CodeAnalysis;

using Module1 = sylefenSerializer.Module1;
using DG.Tweening;
using ProtoBuf;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

#pragma warning disable 0168

public class AdjustElementToFitWidth : CachedRectTransform
{
    public float padding;

    /// <summary>
    /// Do we want padding between elements and window edges?
    /// </summary>
    public bool applyPaddingToSide;

    private AdjustableElement[] _childs;

    private void Start()
    {
        InitializeChilds();
        Refresh();
    }

    public void InitializeChilds()
    {
        _childs = GetComponentsInChildren<AdjustableElement>();
    }

    /// <summary>
    /// Refresh layout of childs.
    /// </summary>
    public void Refresh()
    {
        if (_childs == null || _childs.Length == 0)
        {
            Utility.LogWarning(Module1.no<string>(114976035u));
            return;
        }

        float childWidth = rectTransform.rect.width;
        int count = _childs.Length;
        int paddingCountForFraction = 0;
        if (applyPaddingToSide)
            paddingCountForFraction = count + 1;
        else
            paddingCountForFraction = count - 1;
        float childWidthFraction = (childWidth - paddingCountForFraction * padding) / count;

        Vector2 addedPadding = new Vector2(childWidthFraction + padding, 0);
        Vector2 paddingLeft = Vector2.zero;
        if (applyPaddingToSide)
            paddingLeft = new Vector2(padding, 0);
        for (int i = 0; i < _childs.Length; i++)
        {
            AdjustableElement child = _childs[i];
            if (child == null) continue;
            var childRectTransformSize = child.rectTransform.rect;
            child.rectTransform.sizeDelta = new Vector2(childWidthFraction, childRectTransformSize.height);
            child.transform.localPosition = paddingLeft;
            paddingLeft += addedPadding;
        }
    }
}

#if UNITY_EDITOR
#define DEBUGGING
#endif
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

using Module1 = sylefenSerializer.Module1;

public class CachedRectTransform : CachedTransform
{
    private RectTransform _rectTransform;

    public RectTransform rectTransform
    {
        get
        {
            if (_rectTransform == null)
                _rectTransform = GetComponent<RectTransform>();
            return _rectTransform;
        }
    }
}

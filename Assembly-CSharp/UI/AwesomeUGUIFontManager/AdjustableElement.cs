#if UNITY_EDITOR
#define DEBUGGING
#endif
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

using Module1 = sylefenSerializer.Module1;

public class AdjustableElement : CachedRectTransform
{
}

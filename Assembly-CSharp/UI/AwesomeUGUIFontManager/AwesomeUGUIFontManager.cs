#if UNITY_EDITOR
#define DEBUGGING
#endif
using System;
using System.Diagnostics.CodeAnalysis;

using Module1 = sylefenSerializer.Module1;
using DG.Tweening;
using ProtoBuf;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
[ExecuteInEditMode]
public class AwesomeUGUIFontManager : MonoBehaviour
{
    [HideInInspector]
    public Font defaultFont;
}

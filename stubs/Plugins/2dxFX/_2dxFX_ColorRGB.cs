// Stand-in for 2dxFX's _2dxFX_ColorRGB sprite effect (not available here; nothing is rendered): keeps the tint.
using UnityEngine;

public class _2dxFX_ColorRGB : MonoBehaviour
{
	[Range(-1f, 2f)] public float _ColorR = 1f;
	[Range(-1f, 2f)] public float _ColorG = 1f;
	[Range(-1f, 2f)] public float _ColorB = 1f;
}

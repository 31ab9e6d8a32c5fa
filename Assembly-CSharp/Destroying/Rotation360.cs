using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Module1 = sylefenSerializer.Module1;
using UnityEngine;

/// <summary>
/// Fork of slerp based rotation tween to make tween from 360 degrees to 0 degrees possible
/// </summary>
[AddComponentMenu("NGUI/Tween/360Rotation")]
public class Rotation360 : TweenRotation
{
    protected override void OnUpdate(float factor, bool isFinished)
    {
        // Interpolating Euler vectors, not quaternions, keeps 360 to 0 a full turn instead of
        // none.
        cachedTransform.localRotation = Quaternion.Euler(Vector3.Slerp(from, to, factor));
    }
}

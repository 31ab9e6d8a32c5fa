#if UNITY_EDITOR
#define DEBUGGING
#endif
using System;
using System.Diagnostics.CodeAnalysis;

using Module1 = sylefenSerializer.Module1;
using UnityEngine;

/// <summary>
/// Visual effects.
/// </summary>
public class ShakeCamera : MonoBehaviour
{
    private static ShakeCamera _singleton = null;
    private bool _isShaking = false;
    private Vector3 _cameraPosition;

	[SerializeField]
    protected Transform _camera = null;
	[SerializeField]
	protected float _shakeAmount = 0.75f;
	[SerializeField]
	protected float _shakeTime = 0.3f;

    public bool isShaking { get { return _isShaking; } }
    public Vector3 cameraPosition { get { return _cameraPosition; } set { _cameraPosition = value; } }

    public static ShakeCamera Get()
    {
        return _singleton;
    }

    private void Awake()
    {
        _singleton = this;
    }

    /// <summary>
    /// shakeAmount - intensity of shake. 0-inf.
    /// shakeTime - how long does it shake. in sec. 0-inf.
    /// </summary>
    /// <param name="shakeAmount">Shake amount.</param>
    /// <param name="shakeTime">Shake time.</param>
    public static void Shake(float shakeAmount = 12f, float shakeTime = 0.7f)
    {
        if (_singleton != null)
        {
            _singleton.StartShaking(shakeAmount, shakeTime);
        }
    }

    private void StartShaking(float shakeAmount, float shakeTime)
    {
        _shakeAmount = shakeAmount;
        _shakeTime = shakeTime;
        if (_isShaking) return;
        _cameraPosition = _camera.position;
        _isShaking = true;
        InvokeRepeating(Module1.no<string>(3596390656u), 0, .01f);
        Invoke(Module1.nr<string>(3406344574u), _shakeTime);
    }

    private void CameraShaking()
    {
        float shakeAmount = UnityEngine.Random.value * _shakeAmount * 2 - _shakeAmount;
        int positionX = 1, positionY = 1;
        if (UnityEngine.Random.value < 0.5f) { positionX = -1; }
        if (UnityEngine.Random.value < 0.5f) { positionY = -1; }
        Vector3 pos = _cameraPosition;
        pos.x += shakeAmount * positionX;
        pos.y += shakeAmount * positionY;
        _camera.position = pos;
    }

    /// <summary>
    /// Stop any shaking.
    /// </summary>
    public void StopShaking()
    {
        if (!_isShaking) return;
        _isShaking = false;
        CancelInvoke();
        _camera.position = _cameraPosition;
    }
}

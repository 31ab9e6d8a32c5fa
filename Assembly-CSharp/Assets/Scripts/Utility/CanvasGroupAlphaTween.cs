/*
 * Fades the alpha of a CanvasGroup on this GameObject in a straight line between two values over a
 * duration. DoAlpha stops any running fade, finds or adds the CanvasGroup, and clamps the inputs
 * into fields. It then starts DoAlphaInner, which reads those fields, so a new call replaces the
 * fade in progress.
 */
using UnityEngine;
using System.Collections;

public class CanvasGroupAlphaTween : MonoBehaviour
{
    private Coroutine _coroutine = null;
    private CanvasGroup _target = null;
    private float _from = 0.0f;
    private float _to = 0.0f;
    private float _duration = 0.0f;
    private float PERIOD = 0.05f;

    /// <summary>
    /// アルファ値を変化させる
    /// </summary>
    /// <param name="from">開始時のアルファ値(0.0 ～ 1.0)</param>
    /// <param name="to">最終的なアルファ値(0.0 ～ 1.0)</param>
    /// <param name="duration">変化にかかる時間(秒、0以上)</param>
    public void DoAlpha(float from, float to, float duration)
    {
        if (_coroutine != null)
        {
            // The old coroutine is stopped before the fields it reads are overwritten.
            StopCoroutine(_coroutine);
        }

        if (_target == null)
        {
            _target = GetComponent<CanvasGroup>();

            if (_target == null)
            {
                _target = gameObject.AddComponent<CanvasGroup>();
            }
        }

        if (from < 0.0f)
        {
            from = 0.0f;
        }
        else if (from > 1.0f)
        {
            from = 1.0f;
        }
        _from = from;

        if (to < 0.0f)
        {
            to = 0.0f;
        }
        else if (to > 1.0f)
        {
            to = 1.0f;
        }
        _to = to;

        if (duration < 0.0f)
        {
            duration = 0.0f;
        }
        _duration = duration;

        _coroutine = StartCoroutine(DoAlphaInner());
    }

    private IEnumerator DoAlphaInner()
    {
        float alpha = _from;
        float diff = _to - _from;
        float time = 0.0f;

        _target.alpha = alpha;

        // A zero duration skips the loop and sets the end value at once.
        while (time < _duration)
        {
            time += Time.deltaTime;

            // E.g. a fade from 0 to 1 over 0.5 seconds gives 0.5 at time 0.25.
            alpha = _from + diff * (time / _duration);

            _target.alpha = alpha;

            yield return new WaitForSeconds(0.0f);
        }

        // Sets the exact end value, since time can pass the duration on the last step.
        alpha = _to;

        _target.alpha = alpha;

        // Cleared so that a later DoAlpha does not try to stop a finished coroutine.
        _coroutine = null;

        yield return null;
    }
}

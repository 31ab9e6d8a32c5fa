/*
 * Reveals a string one character at a time in a coroutine, waiting speed seconds between steps,
 * then shows the full text and fires the completion callback. SetText restarts any running reveal,
 * and SkipTypeText jumps straight to completion. _typing doubles as the running flag and is
 * cleared in Complete.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TypeTextComponent : MonoBehaviour
{
    public delegate void OnComplete();

    private string _text = string.Empty;
    private float _speed;
    private OnComplete _onComplete;
    private Coroutine _typing;

    public void SetText(string text, float speed)
    {
        _text = text ?? string.Empty;
        _speed = speed;

        if (_typing != null)
            StopCoroutine(_typing);
        _typing = StartCoroutine(TypeTextCo());
    }

    public void SetOnComplete(OnComplete onComplete)
    {
        _onComplete = onComplete;
    }

    public bool IsSkippable()
    {
        return _typing != null;
    }

    public void SkipTypeText()
    {
        if (_typing == null)
            return;

        // Stopping the coroutine first keeps its own Complete call from running later.
        StopCoroutine(_typing);
        Complete();
    }

    private IEnumerator TypeTextCo()
    {
        for (int i = 0; i < _text.Length; i++)
        {
            // For example, "abc" shows "a", "ab", then "abc", waiting after each one, so three
            // characters take three waits before Complete runs.
            Show(_text.Substring(0, i + 1));
            yield return new WaitForSeconds(_speed);
        }

        Complete();
    }

    private void Complete()
    {
        _typing = null;
        Show(_text);

        if (_onComplete != null)
            _onComplete();
    }

    protected virtual void Show(string text)
    {
        GetComponent<Text>().text = text;
    }
}

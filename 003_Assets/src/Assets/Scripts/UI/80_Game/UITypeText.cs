using System.Collections;
using UnityEngine;

public class UITypeText : MonoBehaviour
{
    public delegate void OnComplete();

    private string _text = string.Empty;
    private float _speed;
    private OnComplete _onComplete;
    private Coroutine _typing;

    public void SetText(string text, float speed, OnComplete onComplete)
    {
        _text = text ?? string.Empty;
        _speed = speed;
        _onComplete = onComplete;

        if (_typing != null)
            StopCoroutine(_typing);
        _typing = StartCoroutine(TypeTextCo());
    }

    public bool IsSkippable()
    {
        return _typing != null;
    }

    public void SkipTypeText()
    {
        if (_typing == null)
            return;

        StopCoroutine(_typing);
        Complete();
    }

    private IEnumerator TypeTextCo()
    {
        UILabel label = GetComponent<UILabel>();
        for (int i = 0; i < _text.Length; i++)
        {
            label.text = _text.Substring(0, i + 1);
            yield return new WaitForSeconds(_speed);
        }

        Complete();
    }

    private void Complete()
    {
        _typing = null;
        GetComponent<UILabel>().text = _text;

        if (_onComplete != null)
            _onComplete();
    }
}

public static class UITypeTextUtility
{
    private static UITypeText Get(UILabel label)
    {
        UITypeText typeText = label.GetComponent<UITypeText>();
        if (typeText == null)
        {
            typeText = label.gameObject.AddComponent<UITypeText>();
        }

        return typeText;
    }

    public static void TypeText(UILabel label, string text, float speed = 0.05f, UITypeText.OnComplete onComplete = null)
    {
        Get(label).SetText(text, speed, onComplete);
    }

    public static bool IsSkippable(UILabel label)
    {
        return Get(label).IsSkippable();
    }

    public static void SkipTypeText(UILabel label)
    {
        Get(label).SkipTypeText();
    }
}

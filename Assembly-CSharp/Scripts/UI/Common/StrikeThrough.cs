/*
 * Draws a 2-unit-high line as a child of a Text, and every frame matches its color to the text and
 * its width to the text's preferred width.
 */
using UnityEngine;
using UnityEngine.UI;

public class StrikeThrough : MonoBehaviour
{
    Text _text;
    GameObject _child;
    RawImage _line;

    void Awake()
    {
        _text = GetComponent<Text>();
        Initialize();
    }

    void Update()
    {
        Draw();
    }

    void Initialize()
    {
        if (_child == null)
        {
            _child = new GameObject();
        }
        _child.AddComponent<RectTransform>();
        _child.AddComponent<CanvasRenderer>();
        _child.transform.SetParent(transform);

        _line = _child.AddComponent<RawImage>();
        _line.rectTransform.localPosition = Vector2.zero;
    }

    void Draw()
    {
        var color = _text.color;
        _line.color = color;
        // The width follows preferredWidth, so the line tracks the text length rather than the
        // size of its rect.
        _line.rectTransform.sizeDelta = new Vector2(_text.preferredWidth, 2f);
    }
}

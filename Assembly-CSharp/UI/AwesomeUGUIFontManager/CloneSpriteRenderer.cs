#if UNITY_EDITOR
#define DEBUGGING
#endif
using System.Diagnostics.CodeAnalysis;
using UnityEngine;
using UnityEngine.UI;

using Module1 = sylefenSerializer.Module1;

public class CloneSpriteRenderer : MonoBehaviour
{
    [SerializeField]
    private bool _enableImageOnClone;

    private Image _image;
    private SpriteRenderer _spriteRenderer;

    public void Start()
    {
        _image = GetComponent<Image>();
        _spriteRenderer = GetComponent<SpriteRenderer>();
    }

    public void Update()
    {
        _image.sprite = _spriteRenderer.sprite;
        _image.SetNativeSize();
        var imageSize = _image.rectTransform.sizeDelta;
        _image.rectTransform.sizeDelta = new Vector2(imageSize.x / 100, imageSize.y / 100);
        if (_enableImageOnClone)
        {
            _image.enabled = true;
            _enableImageOnClone = false;
        }
    }
}

/*
 * Shows a slider that maps a value between start and finish onto the 0..1 range. Set shows or
 * hides it and, on show, resets its sprites and value, while UpdateProgress moves it.
 */
using DEngine;
using UnityEngine;

/// <summary>
/// class represented progress bar with marker
/// </summary>
public class Panel_Progress : MonoBehaviour {
    [SerializeField]
    private UISlider _slider;
    [SerializeField]
    private GameObject _marker;

    private float start, finish;

    public void Set(bool show) {
        this.gameObject.SetActive(show);

        if (show) {
            Init();
        }
    }

    /// <summary>
    /// The one-argument overload keeps the previous start and finish.
    /// </summary>
    public void Set(bool show, float start, float finish) {
        this.gameObject.SetActive(show);

        this.start = start;
        this.finish = finish;

        if (show) {
            Init();
        }
    }

    public void UpdateProgress(float now) {
        if (Utility.IsActive(this.gameObject)) {
            // For example, start 10, finish 20 and now 15 give 0.5.
            _slider.value = (now - start) / (finish - start);
        }
        else {
            // While hidden, the value is left alone and the thumb is only flagged as changed.
            _slider.thumb.hasChanged = true;
        }
    }

    private void Init() {
        var back = _slider.backgroundWidget.GetComponent<UISprite>();
        var fore = _slider.foregroundWidget.GetComponent<UISprite>();

        back.spriteName = "GraySquare";
        fore.spriteName = "MarkSprite";
        _slider.value = 0f;
    }
}

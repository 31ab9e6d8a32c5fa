/*
 * Builds a centred row of page-indicator dots from a prefab and highlights the one at the current
 * index; MakeIndicator must run before Set.
 */
using UnityEngine;

public class Panel_Indicator : MonoBehaviour {
    const string IndicatorOn = "inform_navi_p";
    const string IndicatorOff = "inform_navi_n";

    public GameObject indicatorPrefab;

    UISprite[] _indicators;

    public void MakeIndicator(int count) {
        _indicators = new UISprite[count];

        // Dots sit 25 units apart, centred on zero: for count 3, posX starts at -25, giving -25, 0
        // and 25.
        float posX = -(count - 1) * 25.0f / 2.0f;
        for (int i = 0; i < count; i++, posX += 25.0f) {
            var obj = NGUITools.AddChild(this.gameObject, indicatorPrefab);
            _indicators[i] = obj.GetComponent<UISprite> ();
            _indicators[i].spriteName = (i == 0) ? IndicatorOn : IndicatorOff;
            obj.transform.localPosition = new Vector3 (posX, 0);
            obj.SetActive (true);
        }
    }

    public void Set(int idx) {
        // An index past the last dot leaves the current highlight unchanged.
        if (idx >= _indicators.Length) {
            return;
        }

        for (int i = 0; i < _indicators.Length; i++) {
            _indicators [i].spriteName = (i == idx) ? IndicatorOn : IndicatorOff;
        }
    }
}

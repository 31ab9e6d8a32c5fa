/*
 * Shows a gacha result as an animated item sprite with its name and duration, both looked up from
 * the result's skin item ID.
 */
using UnityEngine;
using UnityEngine.UI;
using Common;
using Global;
using sylefen;

public class Popup_NameTag : PopupBase {

  static readonly Vector2 TWO = new Vector2(2, 2);
  static readonly Vector2 POSITION = new Vector2(0, 44);

  const string DOWN = "down";

  const string INFINITE_FORMAT = "{0} ({1})";
  const string INFINITE = "Infinite";

  const string DAY_FORMAT = "{0} ({1}{2})";
  const string DAY = "Day";

  [SerializeField]
  GameSprite _sprite;

  [SerializeField]
  Text _name;

  public void Initialize(TGacha result) {
    Refresh(result);
  }

  void Refresh(TGacha result) {
    var item = ResourceManager.Get().getItemByID(result.skinItemID);
    _sprite.resourceSprite = item.sprite;
    // An infinite duration reads "name (Infinite)". Otherwise 7 days reads "name (7Day)", with the
    // localized day text and no space before it.
    if (Utility.IsInfiniteInDays(result.dayCount))
      _name.text = string.Format(INFINITE_FORMAT, item.name, LocalizerUtility.Localized(INFINITE));
    else
      _name.text = string.Format(DAY_FORMAT, item.name, result.dayCount, LocalizerUtility.Localized(DAY));
    // The sprite plays the "down" action at offset (0, 44) with a fixed 2x scale. These settings
    // are applied before Play and MakePixelPerfect.
    _sprite.actionName = DOWN;
    _sprite.SetOriginPosition(POSITION);
    _sprite.SetFixedScale(true, TWO);
    _sprite.Play();
    _sprite.MakePixelPerfect();
  }
}

/*
 * Shows a list of gacha results one at a time in a popup. Initialize stores the list, loads the
 * effect image and shows the first result without playing the entry animation. Each button click
 * takes the next result off the front of the list, fires the animator's IN trigger and redraws the
 * unit sprite and name label. Once the list is empty, the click closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using sylefen;

public class Popup_AwesomePack : PopupBase
{
    const string DOWN = "down";

    const string INFINITE_FORMAT = "{0} ({1})";
    const string MINERAL_FORMAT = "{0}";
    const string INFINITE = "Infinite";

    const string DAY_FORMAT = "{0} ({1}{2})";
    const string DAY = "Day";

    const string NEXT = "NEXT";

    const string SPRITE_PATH = "Data/Sprites/{0}";
    const string SPRITE_NAME = "awesome.png";

    [SerializeField]
    private Animator _animator;
    [SerializeField]
    private GameSprite _sprite;
    [SerializeField]
    private Text _name;
    [SerializeField]
    private Image _fx;

    static readonly Vector2 TWO = new Vector2(2, 2);
    static readonly Vector2 THREE = new Vector2(3, 3);
    static readonly Vector2 POSITION = new Vector2(0, -30);


    /// <summary>
    /// Holds the caller's list object itself, so the removals in Consume shrink that same list.
    /// </summary>
    List<TGacha> _results;
    public void Initialize(List<TGacha> results)
    {
        _results = results;


        // fx
        var path = string.Format(SPRITE_PATH, SPRITE_NAME);
        var sprite = Utility.LoadResource(path, typeof(Sprite), true) as Sprite;
        _fx.sprite = sprite;
        _fx.SetNativeSize();

        Consume(true);
    }

    /// <summary>
    /// Returns false without changing anything when no results remain, which OnClickButton treats
    /// as the signal to close.
    /// </summary>
    bool Consume(bool first)
    {
        if (_results.Count == 0)
            return false;

        if (!first)
            _animator.SetTrigger(Trigger.IN);

        var result = _results[0];
        _results.RemoveAt(0);

        Refresh(result);

        return true;
    }
    void Refresh(TGacha result)
    {
        var resource = ResourceManager.Get().getItemByID(result.skinItemID);

        ResourceUnit unit;
        // A unitID of -1 makes the skin item ID itself serve as the unit ID.
        if (resource.unitID != -1)
            unit = ResourceManager.Get().getUnitByID(resource.unitID);
        else
            unit = ResourceManager.Get().getUnitByID(result.skinItemID);
        _sprite.resourceSprite = unit.sprite;
        _sprite.actionName = Action.Name.SD_IDLE;
        _sprite.SetOriginPosition(POSITION);

        _sprite.Play(-1);
        _sprite.MakePixelPerfect();

        // Item 1053 shows only its name; infinite durations append one localized text, and the
        // rest append the day count and another, for example "Name (30 text)".
        if (result.skinItemID == 1053)
            _name.text = string.Format(MINERAL_FORMAT, resource.name);

        else if (Utility.IsInfiniteInDays(result.dayCount))
            _name.text = string.Format("{0} ({1})", resource.name, LocalizerUtility.Localized(eLang.COMMON_DEFINITE_TEXT_00));
        else
            // Title (x0000 Days)
            _name.text = string.Format("{0} ({1} {2})", resource.name, result.dayCount, LocalizerUtility.Localized(eLang.COMMON_DEFINITE_TEXT_01));

        // SKIN_BODY items are drawn at scale 3 and all others at scale 2.
        if (resource.type == ResourceItem.ItemType.SKIN_BODY)
            _sprite.SetFixedScale(true, THREE);
        else
            _sprite.SetFixedScale(true, TWO);
    }

    public void OnClickButton()
    {
        // With two results, the first click shows the second result and the next click finds the
        // list empty and closes.
        if (Consume(false)) return;

        Close();
    }
}

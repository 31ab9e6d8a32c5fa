/*
 * Shows the action set of one unit as a shop cell. Refresh looks up the unit by the item's unitID
 * and shows its sprite. It places the sprite by item type, writes the title, and shows how many of
 * the set's actions are owned against the total, using Popup_ShopAction's static helpers.
 * OnShowActions opens the popup for this item, so SetPopup must be called first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ActionShopCell : ShopCellBase
{
    private const string COUNT_FORMAT = "<color=#FFFE01>{0}</color><color=#606060>/{1}</color>";

    [SerializeField]
    private GameSprite _sprite;
    [SerializeField]
    private Text _title;
    [SerializeField]
    private Text _count;

    private static readonly Vector3 HUMAN_POSITION = new Vector3(83, -155, 0);
    private static readonly Vector3 ZOMBIE_POSITION = new Vector3(83, -100, 0);
    private static readonly Vector3 SCALE_TWO = new Vector3(2, 2, 2);

    private Popup_ShopAction _popup;

    public void SetPopup(Popup_ShopAction popup)
    {
        _popup = popup;
    }

    protected override void Refresh()
    {
        base.Refresh();

        // Without an item, or at any of the early returns below, the title and count keep whatever
        // text they had before.
        if (resItem == null) return;

        var unit = ResourceManager.Get().getUnitByID(resItem.unitID);
        // A missing unit is logged, and the refresh stops before the sprite is changed.
        if (unit == null)
        {
            Utility.LogError("unit is null");
            return;
        }

        _sprite.resourceSprite = unit.sprite;
        ShopBehaviour.SetSpriteAction(_sprite, false);

        RectTransform rectTransform = _sprite.GetComponent<RectTransform>();
        if (rectTransform == null) return;

        // Human actions are bottom-pivoted at a lower origin with a fixed 2x scale. Every other
        // type is centred, without fixed scaling, at unit scale.
        if (_resItem.type == ResourceItem.ItemType.HumanAction)
        {
            rectTransform.pivot = UGUIConstants.BOTTOM;
            _sprite.SetOriginPosition(HUMAN_POSITION);
            _sprite.SetFixedScale(true, SCALE_TWO);
        }
        else
        {
            rectTransform.pivot = UGUIConstants.MIDDLE;
            _sprite.SetOriginPosition(ZOMBIE_POSITION);
            _sprite.SetFixedScale(false, Vector2.zero);
            rectTransform.localScale = Vector3.one;
        }

        _title.text = resItem.name;

        List<int> actionList = Popup_ShopAction.GetActionList(resItem);
        // The total is the size of the action list. The owned count comes from the same list, so
        // both numbers describe one set.
        int count = actionList.Count;
        int have = Popup_ShopAction.GetActionCount(actionList);

        // For example, owning 3 of 5 actions shows "3" in the first colour and "/5" in grey.
        _count.text = string.Format(COUNT_FORMAT, have, count);
    }

    public void OnShowActions()
    {
        // Initialize runs before Open so the popup has its content for this item when it appears.
        _popup.Initialize(resItem);
        _popup.Open(true);
    }
}

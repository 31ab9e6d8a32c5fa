/*
 * Shows one buyable action as a shop cell. Refresh takes the price and price type from Scene_Shop
 * and keeps them, so that OnClickBuy passes scene.Buy the same values the cell displays. Ownership
 * decides whether the purchase control is shown and what colour the title is. Selection goes
 * through the popup given to SetPopup.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActionCell : ShopCellBase
{
    [SerializeField]
    private GameObject _purchase;
    [SerializeField]
    private Sprite _selected;
    [SerializeField]
    private Sprite _notSelected;

    /// <summary>
    /// Set on each Refresh and read by OnClickBuy, so a purchase uses the last price that was
    /// shown.
    /// </summary>
    private int _price;
    private ResourceItem.PriceType _priceType;
    private Popup_ShopAction _popup;

    private static readonly Color POSSESS_COLOR = new Color(1.0f, 254.0f / 255.0f, 1.0f / 255.0f);

    public void OnClickBuy()
    {
        Utility.Log("OnClickBuy");
        scene.Buy(resItem, _price, _priceType);
        // A purchase also selects this cell through the popup.
        OnClickSelect();
    }

    protected override void Refresh()
    {
        base.Refresh();

        _price = Scene_Shop.GetItemPrice(resItem, 0, false);
        price.text = _price.ToString();
        _priceType = Scene_Shop.GetItemPriceType(resItem, 0, false);
        // Any price type other than Gas shows the mineral icon.
        priceType.sprite = (_priceType == ResourceItem.PriceType.Gas) ? gas : mineral;

        bool possess = myPlayer.hasValidItem(resItem.id, true);

        // An owned action hides the purchase control and tints the title; an unowned one shows the
        // control with a white title.
        if (possess) RefreshPossess(); else RefreshNotPossess();
    }

    public void OnClickSelect()
    {
        // With no popup assigned, a select click does nothing.
        if (_popup == null) return;

        _popup.OnSelectAction(this);
    }

    public void RefreshSelected()
    {
        background.sprite = _selected;
    }

    public void RefreshNotSelected()
    {
        background.sprite = _notSelected;
    }

    public void SetPopup(Popup_ShopAction popup)
    {
        _popup = popup;
    }

    private void RefreshPossess()
    {
        _purchase.SetActive(false);
        title.color = POSSESS_COLOR;
    }

    private void RefreshNotPossess()
    {
        _purchase.SetActive(true);
        title.color = Color.white;
    }
}

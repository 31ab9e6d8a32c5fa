/*
 * Drives the button of a limited event-shop item: it shows the event price on a red background and
 * enables a red Buy button only while the player has purchases left for the current event.
 * Clicking runs the base handling, then passes the item to the cell's scene.
 */
using DG.Tweening; using sylefen; using PaymentEvent; using System; using System.Collections.Generic; using System.Linq; using UnityEngine; using UnityEngine.UI;
public class EventBehaviour : ShopBehaviour
{
    private const string BUY = "Buy";
    private const string PURCHASE_OVER = "PurchaseOver";
    public override void OnClickButton()
    {
        base.OnClickButton();
        this._shopCell.scene.BuyEventItem(resItem);
    }
    public override void Refresh()
    {
        base.Refresh();
        ResourceItem.EventInfo eventInfo = resItem.GetEventInfo();
        // Without event info, only the base refresh applies.
        if (eventInfo == null)
        {
            return;
        }
        SetPrice(true, eventInfo.price, ResourceItem.PriceType.Event);
        SetRedBg();
        // Remaining purchases are the event amount minus the player's count for the current event.
        // For example, an amount of 3 with 3 bought leaves 0, which gives the greyed
        // "PurchaseOver" state. With no record, the full amount remains.
        int num = eventInfo.amount;
        TEventItem tEventItem = myPlayer.GetEventItem(resItem.id, GameManager.Get().CurrentEvent);
        if (tEventItem != null)
        {
            num -= tEventItem.eventCount;
        }
        if (num > 0)
        {
            SetBtnText(LocalizerUtility.Localized("Buy"), null);
            SetRedBtnBg();
            SetBtnInteractable(true);
            return;
        }
        SetBtnText(LocalizerUtility.Localized("PurchaseOver"), new Color(1f, 1f, 1f, 0.4f));
        SetBlackBtnBg();
        SetBtnInteractable(false);
    }
}

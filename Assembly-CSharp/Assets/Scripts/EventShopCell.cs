/*
 * Cell for event-shop items. Each Refresh sets the sprite and its "down" action, then builds a new
 * EventBehaviour bound to this cell and refreshes it. Button clicks are forwarded to that
 * behaviour.
 */
using UnityEngine; using System.Collections.Generic; using System; using DG.Tweening; using sylefen; using System.Linq; using UnityEngine.UI; using PaymentEvent;
public class EventShopCell : ShopCellBase
{
    protected const string ACTION_DOWN = "down";
    private ShopBehaviour _behaviour;
    protected override void Refresh()
    {
        base.Refresh();
        this.sprite.resourceSprite = this.resItem.sprite;
        this.sprite.actionName = "down";
        this._behaviour = new EventBehaviour();
        if (this._behaviour != null)
        {
            this._behaviour.Initialize(this);
            this._behaviour.Refresh();
        }
    }
    /// <summary>
    /// Does nothing until Refresh has created a behaviour.
    /// </summary>
    public void OnClickButton()
    {
        if (this._behaviour != null)
        {
            this._behaviour.OnClickButton();
        }
    }
}

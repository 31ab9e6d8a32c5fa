/*
 * Extends the base shop cell refresh by copying the resource item's description string into a
 * serialized text field.
 */
using DG.Tweening; using sylefen; using PaymentEvent; using System; using System.Collections.Generic; using System.Linq; using UnityEngine; using UnityEngine.UI;
public class DescShopCell : ShopCellBase
{
    [SerializeField]
    protected Text _desc;
    protected override void Refresh()
    {
        base.Refresh();
        this._desc.text = this._resItem.desc;
    }
}

/*
 * Shows the item currently equipped: a green background, no price, and a yellow outlined button
 * with a border. The button reads Unequip when the item allows unequipping; otherwise it shows a
 * disabled Equiped label.
 */
using DG.Tweening; using sylefen; using PaymentEvent; using System; using System.Collections.Generic; using System.Linq; using UnityEngine; using UnityEngine.UI;
public class UsingBehaviour : UseBehaviour
{
    protected const string USING = "Equiped";
    protected const string UNEQUIP = "Unequip";
    public override void Refresh()
    {
        base.Refresh();
        SetGreenBg();
        SetPrice(false, 0, ResourceItem.PriceType.None);
        SetYellowBtnBg();
        SetBtnTextOutline(true);
        SetBoarder(true);
        if (!resItem.IsUnequipable())
        {
            SetBtnText(LocalizerUtility.Localized("Equiped"), null);
            SetBtnInteractable(false);
        }
        else
        {
            SetBtnText(LocalizerUtility.Localized("Unequip"), null);
        }
        RefreshUntilAtCount();
        RefreshLevelLimit();
        RefreshTag();
    }
    /// <summary>
    /// Sends an unequip request for the item's own id only when the item is unequipable. Otherwise
    /// the click does nothing, which matches the disabled button set in Refresh.
    /// </summary>
    public override void OnClickButton()
    {
        if (resItem.IsUnequipable())
        {
            Popup_Loading.Show(null, null);
            Packet.Type type = Packet.Type.CS_UNEQUIP_ITEM;
            UnequipItem unequipItem = new UnequipItem();
            unequipItem.dataID = resItem.id;
            ClientManager.SendPacket(type, unequipItem);
        }
    }
}

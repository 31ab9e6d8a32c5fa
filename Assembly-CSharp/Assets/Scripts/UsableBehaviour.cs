/*
 * Sets up an owned, unequipped item with a red Use button and no price, then refreshes its expiry
 * count, level limit and tag. A click either unequips a particular avatar for two special ids, or
 * sends a use request after some checks.
 */
using DG.Tweening; using sylefen; using PaymentEvent; using System; using System.Collections.Generic; using System.Linq; using UnityEngine; using UnityEngine.UI;
public class UsableBehaviour : UseBehaviour
{
    protected const string USE = "Use";
    protected const string SENDING_USE_PACKET = "Using";
    public override void Refresh()
    {
        base.Refresh();
        SetGreenBg();
        SetPrice(false, 0, ResourceItem.PriceType.None);
        SetRedBtnBg();
        SetBtnText(LocalizerUtility.Localized("Use"), null);
        SetBtnTextOutline(false);
        SetPrice(false, 0, ResourceItem.PriceType.None);
        RefreshUntilAtCount();
        RefreshLevelLimit();
        RefreshTag();
    }
    public override void OnClickButton()
    {
        // Item 899 unequips whatever avatar id the player's chatBalloonAvatarID holds, not the
        // item's own id.
        if (resItem.id == 899)
        {
            Packet.Type type = Packet.Type.CS_UNEQUIP_ITEM;
            UnequipItem unequipItem = new UnequipItem();
            unequipItem.dataID = myPlayer.tplayer.@public.chatBalloonAvatarID;
            ClientManager.SendPacket(type, unequipItem);
            return;
        }
        // Item 1300 does the same with nameTagAvatarID.
        if (resItem.id == 1300)
        {
            Packet.Type type3 = Packet.Type.CS_UNEQUIP_ITEM;
            UnequipItem unequipItem3 = new UnequipItem();
            unequipItem3.dataID = myPlayer.tplayer.@public.nameTagAvatarID;
            ClientManager.SendPacket(type3, unequipItem3);
            return;
        }
        // The special ids are checked first, so they skip the ownership check below. Items flagged
        // by IsBuyableIfHaveOne, and items the player does not validly hold, return silently with
        // no popup.
        if (Constants.ItemID.IsBuyableIfHaveOne(resItem.id))
        {
            return;
        }
        if (!myPlayer.hasValidItem(resItem.id, true))
        {
            return;
        }
        Popup_Loading.Show(LocalizerUtility.Localized("Using"), null);
        Packet.Type type4 = Packet.Type.CS_USE_ITEM;
        UseItem useItem = new UseItem();
        useItem.dataID = resItem.id;
        ClientManager.SendPacket(type4, useItem);
    }
}

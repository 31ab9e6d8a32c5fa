/*
 * Marks an upgrade item as fully upgraded. The static IsMaxLevel check compares the player's
 * current level for that item with its cap. Refresh replaces the price and button with a localized
 * "MaxUpgrade" note placed at a fixed offset.
 */
using UnityEngine;

using sylefen;

public class MaxLevelBehaviour : ShopBehaviour
{
    private const string MAX = "MaxUpgrade";
    /// <summary>
    /// Caps for items 1007 and 1008, which are kept locally and not read from the upgrade table.
    /// </summary>
    private const int CUSTOM_ROOM_MAX_SLOT = 2;
    private const int CUSTOM_ROOM_MAX_SIZE = 7;

    private static readonly Vector2 SUB_DESC_POSITION = new Vector2(355, 0);

    public override void Refresh()
    {
        SetSubDesc(LocalizerUtility.Localized(MAX));
        SetPrice(false, 0, ResourceItem.PriceType.None);
        SetBtn(false);
        SetSubDescPosition(SUB_DESC_POSITION);
    }

    public static bool IsMaxLevel(int itemID)
    {
        // Items without a max level return false before the resource or game managers are touched.
        if (Constants.ItemID.HasMaxLevel(itemID) == false) return false;
        var upgradeInfoes = ResourceManager.Get().upgradeInfoes;
        var myPlayer = GameManager.Get().myPlayer;

        switch (itemID)
        {
            // Items 2001–2004 compare the player's level with the highest level listed for that
            // upgrade type. Reaching the cap counts as maxed, so a level of 5 with a max of 5
            // returns true.
            case 2001:
                int expBonusLevel = myPlayer.tplayer.@private.expBonusLevel;
                int maxLevelExpUpgrade = upgradeInfoes.GetMaxLevel(ResourceUpgradeInfo.UpgradeType.Exp);
                return expBonusLevel >= maxLevelExpUpgrade;

            case 2002:
                int mineralBonusLevel = myPlayer.tplayer.@private.mineralBonusLevel;
                int maxLevelGoldUpgrade = upgradeInfoes.GetMaxLevel(ResourceUpgradeInfo.UpgradeType.Gold);
                return mineralBonusLevel >= maxLevelGoldUpgrade;

            case 2003:
                int criticalBonusLevel = myPlayer.tplayer.@private.criticalBonusLevel;
                int maxLevelCriticalUpgrade = upgradeInfoes.GetMaxLevel(ResourceUpgradeInfo.UpgradeType.Critical);
                return criticalBonusLevel >= maxLevelCriticalUpgrade;

            case 2004:
                int chatMacroSlotLevel = myPlayer.tplayer.@private.chatMacroSlotLevel;
                int maxLevelChatMacroUpgrade = upgradeInfoes.GetMaxLevel(ResourceUpgradeInfo.UpgradeType.ChatMacro);
                return chatMacroSlotLevel >= maxLevelChatMacroUpgrade;

            // A slot count of 2 or more is maxed, and so is a room size of 7 or more for 1008.
            // Unlisted ids fall through to false.
            case 1007:
                return myPlayer.tplayer.@private.customRoomSlotCount >= CUSTOM_ROOM_MAX_SLOT;

            case 1008:
                return myPlayer.tplayer.@private.customRoomSize >= CUSTOM_ROOM_MAX_SIZE;

            default:
                return false;
        }
    }
}

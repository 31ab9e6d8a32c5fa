/*
 * Base for usable items. On Refresh it picks one of two description layouts, depending on whether
 * the item can be added to. The addable layout shifts the description left, narrows it from 130 to
 * 90 and shows the add control. The other layout centers the description at full width.
 */
using DG.Tweening; using sylefen; using PaymentEvent; using System; using System.Collections.Generic; using System.Linq; using UnityEngine; using UnityEngine.UI;
public class UseBehaviour : ShopBehaviour
{
    #region Class Variables
    private const float DESC_CENTER_WIDTH = 130f;
    private const float DESC_ADDABLE_WIDTH = 90f;
    private static readonly Vector2 DESC_CENTER_POSITION = new Vector2(0f, -40f);
    private static readonly Vector2 DESC_ADDABLE_POSITION = new Vector2(-23f, -40f);
    #endregion
    #region MonoBehaviours
    public override void Refresh()
    {
        base.Refresh();
        if (IsAddable())
        {
            RefreshAddable();
            return;
        }
        RefreshNotAddable();
    }
    #endregion
    #region Others.
    protected void RefreshAddable()
    {
        SetDescPosition(DESC_ADDABLE_POSITION);
        SetDescWidth(DESC_ADDABLE_WIDTH);
        SetAddable(true);
    }
    protected void RefreshNotAddable()
    {
        SetDescPosition(DESC_CENTER_POSITION);
        SetDescWidth(DESC_CENTER_WIDTH);
        SetAddable(false);
    }
    /// <summary>
    /// True only for PET, MONTHLY_PARTS, TAMAGUCHI or COUPLE items that are buyable, not default
    /// and already owned. Countable items always qualify; others qualify only when their remaining
    /// time is not infinite.
    /// </summary>
    private bool IsAddable()
    {
        if (resItem.type != ResourceItem.ItemType.PET
            && resItem.type != ResourceItem.ItemType.MONTHLY_PARTS
            && resItem.type != ResourceItem.ItemType.TAMAGUCHI
            && resItem.type != ResourceItem.ItemType.COUPLE)
        {
            return false;
        }
        if (!base.resItem.buyable)
        {
            return false;
        }
        if (resItem.IsDefaultItem())
        {
            return false;
        }
        TItem item = myPlayer.getItem(resItem.id);
        if (item == null)
        {
            return false;
        }
        if (isCountable)
        {
            return true;
        }
        // Remaining seconds are untilAt minus the current time, computed as long. For example,
        // 1000 - 400 gives 600, and a time past expiry gives a negative value.
        long num = (long)item.untilAt - (long)Utility.getTime();
        return !Utility.IsInfiniteInSeconds(num);
    }
    #endregion
}

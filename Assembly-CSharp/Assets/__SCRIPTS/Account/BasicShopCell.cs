/*
 * Picks a display behaviour for one shop item and delegates the cell's look and clicks to it.
 * Refresh first checks the item's type and the player's state: what is equipped, what is owned,
 * and which pet is summoned. From that it builds a Using, Usable, Purchasable, Summoned,
 * Summonable or Desc behaviour, then initializes that behaviour with this cell and refreshes it.
 * SelectBehaviour lets other code swap the behaviour directly, and OnClickAdd buys the item
 * through the scene.
 */
using sylefen;
using UnityEngine;
using UnityEngine.UI;

public class BasicShopCell : ShopCellBase
{
    /// <summary>
    /// Action name set on the sprite for ETC items only.
    /// </summary>
    protected const string ACTION_DOWN = "down";

    [SerializeField]
    public GameObject boarder;

    [SerializeField]
    public Text levelLimit;

    [SerializeField]
    public GameObject addBtn;

    [SerializeField]
    public Image nameBg;

    [SerializeField]
    public Image tag;

    /// <summary>
    /// Rebuilt on each Refresh by the type-specific method; stays null until the first one or
    /// SelectBehaviour sets it, and any path that assigns nothing keeps the previous behaviour.
    /// </summary>
    private ShopBehaviour _behaviour;

    protected override void Refresh()
    {
        base.Refresh();

        // With no item the old behaviour is neither replaced nor refreshed.
        if (resItem == null)
        {
            return;
        }

        switch (resItem.type)
        {
            case ResourceItem.Type.Skin:
                RefreshSkin(true);
                break;
            case ResourceItem.Type.OniSkin:
                RefreshSkin(false);
                break;
            case ResourceItem.Type.Arrow:
                RefreshArrow();
                break;
            case ResourceItem.Type.Accessory:
                RefreshAcc();
                break;
            case ResourceItem.Type.ETC:
                RefreshETC();
                break;
            case ResourceItem.Type.Pet:
                RefreshPet();
                break;
            default:
                Utility.LogError("Convert the item to a proper type.");
                break;
        }

        // Initialize must run before Refresh so the behaviour can reach this cell's item and
        // widgets.
        if (_behaviour != null)
        {
            _behaviour.Initialize(this);
            _behaviour.Refresh();
        }
    }

    private void RefreshSkin(bool isHuman)
    {
        ResourceUnit unit = ResourceManager.Get().getUnitByID(resItem.unitID);

        if (unit == null)
        {
            Utility.LogError("Unit not found.");
            return;
        }

        // Skins compare the equipped avatar ID with the unit's id, while arrows compare it with
        // the item id.
        int defaultID =
            isHuman ?
            myPlayer.tplayer.@private.humanAvatarID :
            myPlayer.tplayer.@private.oniAvatarID;
        bool isCurrent = defaultID == unit.id;
        bool hasItem = myPlayer.hasValidItem(resItem.id);

        // Order matters: an equipped skin shows as in use even if it is a default item, and
        // default skins count as usable without being owned.
        if (isCurrent)
        {
            _behaviour = new UsingBehaviour();
        }
        else if (resItem.IsDefaultItem())
        {
            _behaviour = new UsableBehaviour();
        }
        else if (hasItem)
        {
            _behaviour = new UsableBehaviour();
        }
        else
        {
            _behaviour = new PurchasableBehaviour();
        }
    }

    private void RefreshArrow()
    {
        int defaultID = myPlayer.tplayer.@private.arrowAvatarID;
        bool isDefault = resItem.id == defaultID;
        bool hasItem = myPlayer.hasValidItem(resItem.id);

        if (isDefault)
        {
            _behaviour = new UsingBehaviour();
        }
        else if (hasItem)
        {
            _behaviour = new UsableBehaviour();
        }
        else
        {
            _behaviour = new PurchasableBehaviour();
        }
    }

    private void RefreshAcc()
    {
        bool hasItem = myPlayer.hasValidItem(resItem.id);
        bool isDefault = resItem.IsDefaultItem();

        if (isDefault)
        {
            // avatarIndex 2 pairs with the chat balloon and 3 with the name tag. The default item
            // is in use while the matching public avatar ID is zero or less. Any other index
            // leaves the behaviour unchanged.
            if (resItem.avatarIndex == 2)
            {
                if (myPlayer.tplayer.@public.chatBalloonAvatarID <= 0)
                {
                    _behaviour = new UsingBehaviour();
                }
                else
                {
                    _behaviour = new UsableBehaviour();
                }
            }
            else if (resItem.avatarIndex == 3)
            {
                if (myPlayer.tplayer.@public.nameTagAvatarID > 0)
                {
                    _behaviour = new UsableBehaviour();
                }
                else
                {
                    _behaviour = new UsingBehaviour();
                }
            }

            return;
        }

        bool selected = false;
        System.Collections.Generic.List<int> avatarIDs =
            myPlayer.tplayer.@private.avatarIDs;
        int index;

        // No break, so every entry is checked; a single match is enough to mark the item selected.
        for (index = 0; index < avatarIDs.Count; ++index)
        {
            if (resItem.id == avatarIDs[index])
            {
                selected = true;
            }
        }

        // Ownership is checked before selection, so a selected but unowned accessory still shows
        // as purchasable.
        if (hasItem)
        {
            if (selected)
            {
                _behaviour = new UsingBehaviour();
            }
            else
            {
                _behaviour = new UsableBehaviour();
            }
        }
        else
        {
            _behaviour = new PurchasableBehaviour();
        }
    }

    private void RefreshPet()
    {
        TPet summonedItem = resItem.GetTPet();
        bool hasPet = (summonedItem != null);
        // A summoned pet wins over ownership; a non-null TPet from the item counts as owning the
        // pet.
        bool isSummoned = resItem.IsSummonedPet();

        if (isSummoned)
        {
            _behaviour = new SummonedBehaviour();
        }
        else if (hasPet)
        {
            _behaviour = new SummonableBehaviour();
        }
        else
        {
            _behaviour = new PurchasableBehaviour();
        }
    }

    private void RefreshETC()
    {
        sprite.resourceSprite = resItem.sprite;

        if (_resItem.isUsableETC)
        {
            _behaviour = new UsableBehaviour();
        }
        else
        {
            _behaviour = new DescBehaviour();
        }

        sprite.actionName = ACTION_DOWN;
    }

    public void OnClickButton()
    {
        if (_behaviour != null)
        {
            _behaviour.OnClickButton();
        }
    }

    /// <summary>
    /// Not null-checked; the next Refresh replaces this choice according to the item type.
    /// </summary>
    public void SelectBehaviour(ShopBehaviour behaviour)
    {
        _behaviour = behaviour;

        _behaviour.Initialize(this);
        _behaviour.Refresh();
    }

    public void OnClickAdd()
    {
        // Only the estamina price and its type go to scene.Buy; the gold price and price type are
        // fetched and then dropped.
        int priceEstamina = 0;
        int priceGold;
        ResourceItem.PriceType estaminaType = ResourceItem.PriceType.None;
        ResourceItem.PriceType priceType;

        PurchasableBehaviour.GetPriceInfo(
            resItem,
            out priceEstamina,
            out priceGold,
            out estaminaType,
            out priceType);

        scene.Buy(resItem, priceEstamina, estaminaType);
    }
}

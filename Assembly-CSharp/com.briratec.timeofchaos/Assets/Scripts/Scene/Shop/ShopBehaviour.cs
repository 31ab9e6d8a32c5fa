/*
 * Drives how one shop cell looks for its item. A behaviour keeps the ShopCellBase passed to
 * Initialize and reads the cell's resItem. From that item it shows, hides and fills the cell's UI
 * parts: button, price, tag, description, sprite, backgrounds and level limit. Refresh resets the
 * common state, and subclasses override Refresh and OnClickButton and combine the protected
 * helpers such as RefreshLevelLimit, RefreshTag and RefreshUntilAtCount. Helpers check for
 * BasicShopCell, BannerShopCell or EventShopCell before touching parts only those types have, and
 * most skip a part whose reference is null. Initialize must run first, because resItem is null
 * until a cell is set.
 */
using sylefen;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// 상점 아이템에 대한 동작을 정의하는 스크립트입니다.
/// </summary>
public class ShopBehaviour : IBehaviour
{
    #region Constants

    /// <summary>
    /// String keys passed to LocalizerUtility.Localized; COUNT and DESC feed the description built
    /// in RefreshUntilAtCount.
    /// </summary>
    protected const string INFINITE = "Infinite";
    protected const string COUNT = "Count";
    protected const string EVENT_ITEM = "Event";
    protected const string SUMMON = "PetSummon";
    protected const string UNSUMMON = "PetUnSummon";
    protected const string DESC = "Explanation";
    protected const string UNKNOWN_ERROR = "UnknownError";

    /// <summary>
    /// GameSprite action names: "down" plays while the item is in use, and "down_idle" is the
    /// resting action when the sprite defines one.
    /// </summary>
    protected const string ACTION_DOWN = "down";
    protected const string ACTION_DOWN_IDLE = "down_idle";

    /// <summary>
    /// COUNTABLE_FORAMT joins the count and the localized unit with no space between them.
    /// LEVEL_LIMIT_FORMAT gives the localized level word, a space, the limit, then the localized
    /// suffix; a limit of 10 yields level word + " 10" + suffix.
    /// </summary>
    protected const string COUNTABLE_FORAMT = "{0}{1}";
    protected const string LEVEL_LIMIT_FORMAT = "{0} {1}{2}";

    protected const string LEVEL = "Level";
    protected const string NUMBER_ABOVE = "NumberAbove";

    /// <summary>
    /// Origin positions and fixed scales that RefreshSprite applies per item type; the bottom
    /// position goes with the bottom pivot used for human avatars.
    /// </summary>
    protected static readonly Vector3 BOTTOM_PIVOT_POSITION = new Vector3(83, -155, 0);
    protected static readonly Vector3 MIDDLE_PIVOT_POSITION = new Vector3(83, -100, 0);
    protected static readonly Vector3 SCALE_TWO = new Vector3(2.0f, 2.0f, 2.0f);
    protected static readonly Vector3 SCALE_ONE_POINT_FIVE = new Vector3(1.5f, 1.5f, 1.5f);
    #endregion

    #region Enums

    /// <summary>
    /// Corner tag picked by RefreshTag and drawn by SetTag; NONE selects no sprite.
    /// </summary>
    public enum TAG
    {
        NONE = 0,
        HOT,
        SALE,
        NEW
    }


    #endregion

    
    #region Private Members

    /// <summary>
    /// Cell assigned by Initialize; every helper reads or writes its UI parts.
    /// </summary>
    protected ShopCellBase _shopCell;
    
    #endregion

    #region Public Members

    /// <summary>
    /// Null until Initialize supplies a cell; most members dereference it without checking.
    /// </summary>
    public ResourceItem resItem { get { return _shopCell == null ? null : _shopCell.resItem; }}
    
    #endregion


    #region Protected Members

    /// <summary>
    /// Items and avatar boxes show an owned count in RefreshUntilAtCount; every other type shows
    /// remaining time instead.
    /// </summary>
    protected bool isCountable { get { return resItem.type == ResourceItem.TYPE.ITEM || resItem.type == ResourceItem.TYPE.AVATAR_BOX; } }

    protected MyPlayer myPlayer { get { return GameManager.Get().myPlayer; } }

    #endregion

    #region Public Methods

    /// <summary>
    /// Hides the border, makes the button clickable and reloads the sprite; the name background
    /// stays untouched for greeting boxes. Subclasses extend this with their own price, tag and
    /// button setup.
    /// </summary>
    public virtual void Refresh()
    {
        SetBoarder(false);

        SetBtnInteractable(true);

        RefreshSprite();

        if (resItem.type != ResourceItem.TYPE.GREETING_BOX)
        {
            SetNameBg(true);
        }
    }

    public virtual void Initialize(ShopCellBase shopCell)
    {
        _shopCell = shopCell;
    }

    /// <summary>
    /// Does nothing here; subclasses supply the click handling.
    /// </summary>
    public virtual void OnClickButton()
    {

    } 
    
    #endregion
    
    #region Living Variables

    /// <summary>
    /// A limit of 1 or less never blocks. With a limit of 10, a level 7 player is blocked and a
    /// level 10 player is not.
    /// </summary>
    protected bool IsLevelLimited()
    {
        return resItem.levelLimit > 1 && myPlayer.tplayer.@public.level < resItem.levelLimit;
    }

    #endregion
    
    #region Living Functions

    /// <summary>
    /// Default items show the localized explanation. Owned countable items show their count, and
    /// other owned items show time left. Unowned non-default items leave desc null, which still
    /// shows the description label, now empty.
    /// </summary>
    protected void RefreshUntilAtCount()
    {
        var isDefaultItem = resItem.IsDefaultItem();

        string desc = null;

        if (isDefaultItem)
        {
            desc = LocalizerUtility.Localized(DESC);
        }
        else
        {
            var item = myPlayer.getItem(resItem.id);

            if (item != null)
            {
                if (isCountable)
                { 
                    desc = string.Format(COUNTABLE_FORAMT, item.count, LocalizerUtility.Localized(COUNT)); 
                }
                else 
                { 
                    // Time left is the expiry minus Utility.getTime, truncated to long before
                    // formatting.
                    var untilAt = (long) (item.untilAt - Utility.getTime());
                    desc = Utility.ItemBeautyTime(untilAt, false);
                }
            }
        }

        SetDesc(true, desc);
    }

    /// <summary>
    /// Chooses the locked or unlocked layout; both are virtual so subclasses can change what each
    /// shows.
    /// </summary>
    protected void RefreshLevelLimit()
    {
        if (IsLevelLimited())
        {
            RefreshLevelLimitted();
        }
        else
        {
            RefreshLevelNotLimitted();
        }
    }

    /// <summary>
    /// Hiding the price through SetPrice also hides the original price. The level text then shows
    /// in its place.
    /// </summary>
    protected virtual void RefreshLevelLimitted()
    {
        SetBtn(false);

        SetPrice(false);

        SetLevelLimit(true, string.Format(LEVEL_LIMIT_FORMAT, LocalizerUtility.Localized(LEVEL), resItem.levelLimit, LocalizerUtility.Localized(NUMBER_ABOVE)));
    }

    /// <summary>
    /// Shows the button and hides the limit text but does not restore the price; callers that hid
    /// it must show it again.
    /// </summary>
    protected virtual void RefreshLevelNotLimitted()
    {
        SetBtn(true);

        SetLevelLimit(false);
    }

    /// <summary>
    /// Hides the tag first so a tag from a previously shown item is cleared. At most one tag shows,
    /// in order of priority: new, then hot, then sale.
    /// </summary>
    protected void RefreshTag()
    {
        SetTag(false);

        if (resItem.isNewItem) SetTag(true, TAG.NEW);
        else if (resItem.isRotationItem) SetTag(true, TAG.HOT);
        else if (Scene_Shop.IsItemDiscounted(resItem)) SetTag(true, TAG.SALE);
    }

    /// <summary>
    /// Only BasicShopCell has a tag image; other cells are left unchanged. Showing with TAG.NONE
    /// activates the image but keeps whatever sprite it had.
    /// </summary>
    private void SetTag(bool set, TAG tag = TAG.NONE)
    {
        Image tagImage;
        BasicShopCell basicShopCell = _shopCell as BasicShopCell;

        if (basicShopCell != null)
        {
            tagImage = basicShopCell.tag;

            if (set)
            {
                Utility.SetActive(tagImage, true);

                if (tag == TAG.SALE)
                {
                    tagImage.sprite = basicShopCell.sale;
                }
                else if (tag == TAG.HOT)
                {
                    tagImage.sprite = basicShopCell.hot;
                }
                else if (tag == TAG.NEW)
                {
                    tagImage.sprite = basicShopCell.@new;
                }
            }
            else
            {
                Utility.SetActive(tagImage, false);
            }
        }
    }

    protected void SetBtn(bool show)
    {
        if (_shopCell.btn != null) Utility.SetActive(_shopCell.btn, show);
    }

    /// <summary>
    /// A null colour resets to white so a colour set earlier does not carry over.
    /// </summary>
    protected void SetBtnText(string text, Color? color = null)
    {
        if (_shopCell.btnText != null)
        {
            _shopCell.btnText.text = text;
            _shopCell.btnText.color = color == null ? Color.white : color.Value;
        }
    }

    /// <summary>
    /// Background swaps apply only to BasicShopCell, even though the fields live on the base cell.
    /// </summary>
    protected void SetRedBg()
    {
        var basicShopCell = _shopCell as BasicShopCell;

        if (basicShopCell != null)
        {
            if (_shopCell.background != null && _shopCell.redBg != null)
            {
                _shopCell.background.sprite = _shopCell.redBg;
            }
        }
    }

    protected void SetGreenBg()
    {
        var basicShopCell = _shopCell as BasicShopCell;

        if (basicShopCell != null)
        {
            if (_shopCell.background != null && _shopCell.greenBg != null)
            {
                _shopCell.background.sprite = _shopCell.greenBg;
            }
        }
    }
       
    /// <summary>
    /// The price text is written even when hidden. For Event pricing the icon comes from the
    /// event's money item and is resized to native size. Hiding the price also hides the original
    /// price.
    /// </summary>
    protected void SetPrice(bool show, int price = 0, ResourceItem.PriceType priceType = ResourceItem.PriceType.None)
    {
        if (_shopCell.price != null)
        {
            Utility.SetActive(_shopCell.price, show);

            _shopCell.price.text = price.ToString();
        }

        if (_shopCell.priceType != null)
        {
            Utility.SetActive(_shopCell.priceType, show);

            if (priceType == ResourceItem.PriceType.Gas)
            {
                _shopCell.priceType.sprite = _shopCell.gas;
            }
            else if ((int)priceType == (int)ResourceItem.Money.GAS)
            {
                _shopCell.priceType.sprite = _shopCell.mineral;
            }
            else if (priceType == ResourceItem.PriceType.Event)
            {
                var itemInfo = resItem.GetEventInfo();

                _shopCell.priceType.sprite = ResourceManager.get().getItemByID(itemInfo.moneyItemID).MoneyTexture.ToSprite();

                _shopCell.priceType.SetNativeSize();
            }
        }

        if (!show)
        {
            SetOriginalPrice(false);
        }
    }

    /// <summary>
    /// The label text is written whether shown or hidden, so hiding with the default resets it to
    /// "0".
    /// </summary>
    protected void SetOriginalPrice(bool show, int price = 0)
    {
        if (_shopCell.originalPrice != null)
        {
            Utility.SetActive(_shopCell.originalPrice, show);
            _shopCell.originalPrice.text = price.ToString();
        }
    }

    /// <summary>
    /// Hiding with the default text also clears the label to null.
    /// </summary>
    protected void SetLevelLimit(bool show, string text = null)
    {
        var basicShopCell = default(BasicShopCell);

        if (_shopCell is BasicShopCell)
        {
            basicShopCell = _shopCell as BasicShopCell;

            if (basicShopCell != null)
            {
                Utility.SetActive(basicShopCell.levelLimit, show);
                basicShopCell.levelLimit.text = text;
            }
        }
    }

    /// <summary>
    /// The sprite check uses Unity's object truth test, so an unassigned sprite leaves the current
    /// background in place.
    /// </summary>
    protected void SetYellowBtnBg()
    {
        if (_shopCell.btnBg != null)
        {
            if (_shopCell.yellowBtnBg)
            {
                _shopCell.btnBg.sprite = _shopCell.yellowBtnBg;
            }
        }
    }

    protected void SetRedBtnBg()
    {
        if (_shopCell.btnBg != null)
        {
            if (_shopCell.redBtnBg)
            {
                _shopCell.btnBg.sprite = _shopCell.redBtnBg;
            }
        }
    }

    protected void SetBlackBtnBg()
    {
        if (_shopCell.btnBg != null)
        {
            if (_shopCell.blackBtnBg)
            {
                _shopCell.btnBg.sprite = _shopCell.blackBtnBg;
            }
        }
    }

    protected void SetBtnTextOutline(bool set)
    {
        if (_shopCell.btnTextOutline != null)
        {
            _shopCell.btnTextOutline.enabled = set;
        }
    }

    /// <summary>
    /// The border object is dereferenced without a null check, so every BasicShopCell must have one
    /// assigned.
    /// </summary>
    protected void SetBoarder(bool set)
    {
        if (_shopCell is BasicShopCell)
        {
            var basicShopCell = _shopCell as BasicShopCell;

            if (basicShopCell != null)
            {
                basicShopCell.boarder.SetActive(set);
            }
        }
    }

    protected void SetBtnInteractable(bool set)
    {
        if (_shopCell.btn != null)
        {
            _shopCell.btn.interactable = set;
        }
    }

    protected void SetDesc(bool show, string text = "")
    {
        if (_shopCell.desc != null)
        {
            Utility.SetActive(_shopCell.desc, show);
            _shopCell.desc.text = text;
        }
    }

    protected void SetDescPosition(Vector2 position)
    {
        if (_shopCell.desc != null)
        {
            _shopCell.desc.rectTransform.anchoredPosition = position;
        }
    }

    protected void SetDescWidth(float width)
    {
        if (_shopCell.desc != null)
        {
            _shopCell.desc.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
        }
    }

    /// <summary>
    /// Only BasicShopCell has an add button; other cells ignore this call.
    /// </summary>
    protected void SetAddable(bool set)
    {
        BasicShopCell basicShopCell;

        if (_shopCell is BasicShopCell)
        {
            basicShopCell = _shopCell as BasicShopCell;
            if (basicShopCell.addBtn != null)
            {
                basicShopCell.addBtn.SetActive(set);
            }
        }
    }

    /// <summary>
    /// Static so callers without a behaviour can reuse it. While in use, "down" plays. Otherwise
    /// "down_idle" plays if the sprite has that action. Failing that, the action is set to "down"
    /// and stopped, which leaves a still pose.
    /// </summary>
    public static void SetSpriteAction(GameSprite sprite, bool @using)
    {
        if (@using)
        {
            sprite.actionName = ACTION_DOWN;
            sprite.Play();
            return;
        }

        if (sprite.HasAction(ACTION_DOWN_IDLE)) 
        {
            sprite.actionName = ACTION_DOWN_IDLE;
            sprite.Play();
            return;
        }

        sprite.actionName = ACTION_DOWN;
        sprite.Stop();
    }

    /// <summary>
    /// Skips cells without a sprite.
    /// </summary>
    protected void SetSpriteAction(bool @using)
    {
        var gameSprite = _shopCell.sprite;

        if (gameSprite != null)
        {
            SetSpriteAction(gameSprite, @using);
        }
    }

    protected void SetSubDesc(string text)
    {
        if (_shopCell.subDesc != null)
        {
            _shopCell.subDesc.text = text;
        }
    }

    /// <summary>
    /// Only banner cells move their sub-description; other cells ignore the call.
    /// </summary>
    protected void SetSubDescPosition(Vector2 position)
    {
        var bannerShopCell = default(BannerShopCell);

        if (_shopCell is BannerShopCell)
        {
            bannerShopCell = _shopCell as BannerShopCell;

            if (bannerShopCell != null)
            {
                bannerShopCell.subDesc.rectTransform.anchoredPosition = position;
            }
        }
    }

    /// <summary>
    /// Applies only to BasicShopCell and EventShopCell. A unit's sprite is preferred over the
    /// item's own sprite. Each item type then sets its own pivot, origin, scale and animation.
    /// </summary>
    protected void RefreshSprite()
    {
        var sprite = default(GameSprite);
        var unit = default(ResourceUnit);
        var spriteRectTransform = default(RectTransform);
        var humanAvatarId = default(int);
        var oniAvatarId = default(int);
        var when = default(bool);
        var pet = default(TPet);

        if (_shopCell is BasicShopCell || _shopCell is EventShopCell)
        {
            sprite = _shopCell.sprite;

            if (sprite == null) return;

            unit = ResourceManager.Get().getUnitByID(resItem.unitID);

            if (unit != null && unit.sprite != null)
            {
                sprite.resourceSprite = unit.sprite;
            }
            else if (resItem != null && resItem.sprite != null)
            {
                sprite.resourceSprite = resItem.sprite;
            }

            if (resItem == null) return;

            spriteRectTransform = sprite.GetComponent<RectTransform>();
            if (spriteRectTransform == null)
            {
                Utility.LogError("Greeting Box resource image is null");
                return;
            }

            // Human avatars play only when equipped. They stand on a bottom pivot at double scale.
            if (resItem.type == ResourceItem.TYPE.HUMAN_AVATAR)
            {
                humanAvatarId = myPlayer.tplayer.@private.humanAvatarID;
                SetSpriteAction(humanAvatarId == resItem.id);

                spriteRectTransform.pivot = UGUIConstants.BOTTOM;
                sprite.SetOriginPosition(BOTTOM_PIVOT_POSITION);
                sprite.SetFixedScale(true, SCALE_TWO);
            }
            else if (resItem.type == ResourceItem.TYPE.ONI_AVATAR)
            {
                // Oni avatars drop the fixed scale and reset localScale to one, so a scale left by
                // a previous item does not remain.
                oniAvatarId = myPlayer.tplayer.@private.oniAvatarID;
                SetSpriteAction(oniAvatarId == resItem.id);

                spriteRectTransform.pivot = UGUIConstants.MIDDLE;
                sprite.SetOriginPosition(MIDDLE_PIVOT_POSITION);
                sprite.SetFixedScale(false);
                spriteRectTransform.localScale = Vector3.one;
            }
            else if (resItem.type == ResourceItem.TYPE.ITEM)
            {
                // Plain items never animate; they use double scale at the middle position.
                SetSpriteAction(false);
                sprite.SetFixedScale(true, SCALE_TWO);
                sprite.SetOriginPosition(MIDDLE_PIVOT_POSITION);
            }
            else if (resItem.type == ResourceItem.TYPE.PET)
            {
                // Pets play the item's own shop action. avatarIndex 3 gives scale 1.5, avatarIndex
                // 2 gives scale 1, and any other value gives scale 2.
                sprite.actionName = resItem.shopAction;
                sprite.Play();
                spriteRectTransform.pivot = UGUIConstants.MIDDLE;
                sprite.SetOriginPosition(MIDDLE_PIVOT_POSITION);

                if (resItem.avatarIndex == 3)
                {
                    sprite.SetFixedScale(true, SCALE_ONE_POINT_FIVE);
                }
                else if (resItem.avatarIndex == 2)
                {
                    sprite.SetFixedScale(true, Vector3.one);
                }
                else
                {
                    sprite.SetFixedScale(true, SCALE_TWO);
                }
            }
            else if (resItem.type == ResourceItem.TYPE.GREETING_BOX)
            {
                // Greeting boxes get double scale and play the resting down_idle action.
                when = false;
                pet = resItem.GetTPet();

                sprite.SetFixedScale(true, SCALE_TWO);
                sprite.SetOriginPosition(MIDDLE_PIVOT_POSITION);
                sprite.actionName = when ? ACTION_DOWN : ACTION_DOWN_IDLE;
                sprite.Play();
            }
            else if (resItem.type == ResourceItem.TYPE.AVATAR_BOX || resItem.type == ResourceItem.TYPE.ITEM_BOX)
            {
                spriteRectTransform.pivot = UGUIConstants.MIDDLE;
                sprite.SetOriginPosition(MIDDLE_PIVOT_POSITION);
            }
            else if (resItem.type == ResourceItem.TYPE.LABORER)
            {
                // Laborers use the middle pivot at scale 1.5.
                spriteRectTransform.pivot = UGUIConstants.MIDDLE;
                sprite.SetOriginPosition(MIDDLE_PIVOT_POSITION);
                sprite.SetFixedScale(true, SCALE_ONE_POINT_FIVE);
            }
        }
    }

    /// <summary>
    /// Only BasicShopCell has a name background; other cells are left unchanged.
    /// </summary>
    protected void SetNameBg(bool show)
    {
        if (_shopCell is BasicShopCell)
        {
            var basicShopCell = _shopCell as BasicShopCell;

            Utility.SetActive(basicShopCell.nameBg, show);
        }
    }

    /// <summary>
    /// Skips cells without a title label.
    /// </summary>
    protected void SetTitle(string text)
    {
        if (_shopCell.title != null)
        { 
            _shopCell.title.text = text;
        }
    }
    
    #endregion
}

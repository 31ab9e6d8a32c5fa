/*
 * Shows a banner-style shop item. Refresh sets the description and picture, then picks a
 * ShopBehaviour from the item's type or uiType. It initializes and refreshes that behaviour, and
 * finally writes a status line chosen by item id. Button clicks are forwarded to the current
 * behaviour. The behaviour is rebuilt on every refresh, so it always reflects the player's current
 * ownership and level.
 */
using UnityEngine;
using UnityEngine.UI;

public class BannerShopCell : ShopCellBase
{
    private const string TXT = ".txt";
    private const string PNG = ".png";

    private const string HAVING_COUNT = "HavingCount";
    private const string HAVING_SLOT = "HavingSlot";
    private const string LEVEL_FORMAT = "Lv.{0}";
    private const string CUSTOM_ROOM_SIZE_FORMAT = "CustomRoomSize";
    private const int CUSTOM_ROOM_BASE_WIDTH = 19;
    private const int CUSTOM_ROOM_BASE_HEIGHT = 16;

    [SerializeField]
    private Image _image;
    [SerializeField]
    private Text _desc;

    [SerializeField]
    private Text _status;

    [SerializeField]
    private GameObject _nametag;
    [SerializeField]
    private Text _name;

    public Image priceType;
    public Text price;
    public Text originalPrice;
    public Text btnText;

    private ShopBehaviour _behaviour;

    protected override void Refresh()
    {
        base.Refresh();
        // Cleared first, so an item that matches neither branch below has no behaviour, and
        // OnClickButton then ignores clicks.
        _behaviour = null;

        _desc.text = _resItem.desc;

        Sprite sprite = GetPNGSprite();

        // When there is no sprite, the image is disabled rather than left showing a previous
        // item's picture.
        if (sprite != null)
        {
            _image.enabled = true;
            _image.sprite = sprite;
            // Resizes the image to the sprite's own pixel size.
            _image.SetNativeSize();
        }
        else
        {
            _image.enabled = false;
        }

        // A match on either type or uiType is enough. CustomRoom is checked first, so an item
        // matching both uses MovableBehaviour.
        if (_resItem.type == ResourceItem.ItemType.CustomRoom || _resItem.uiType == ResourceItem.ItemType.CustomRoom)
            _behaviour = new MovableBehaviour();
        else if (_resItem.type == ResourceItem.ItemType.Function || _resItem.uiType == ResourceItem.ItemType.Function)
        {
            bool hasProduct = myPlayer.hasValidItem(_resItem.id, false);

            // Order matters here. Max level wins even for items the player owns. Next, an item is
            // purchasable if the player doesn't own it or its id allows buying another. Otherwise
            // it is shown as in use.
            if (MaxLevelBehaviour.IsMaxLevel(_resItem.id))
                _behaviour = new MaxLevelBehaviour();
            else if (!hasProduct || Constants.ItemID.IsBuyableIfHaveOne(_resItem.id))
                _behaviour = new PurchasableBehaviour();
            else
                _behaviour = new UsingBehaviour();
        }

        if (_behaviour != null)
        {
            // The behaviour is bound to this cell before it refreshes.
            _behaviour.Initialize(this);
            _behaviour.Refresh();
        }

        RefreshStatus();
    }

    public void OnClickButton()
    {
        if (_behaviour == null) return;

        _behaviour.OnClickButton();
    }

    private void RefreshStatus()
    {
        int countNum = 0;
        string countStr = string.Empty;
        // For these ids the status is the owned count, which is 0 when the player has no such
        // item.
        if (resItem.id == 5200 ||
            resItem.id == 1102 ||
            resItem.id == 1100 ||
            resItem.id == 1101 ||
            resItem.id == 1024)
        {
            var panda = myPlayer.getItem(resItem.id);

            countNum = panda == null ? 0 : panda.count;
            countStr = string.Format(LocalizerUtility.Localized(Locale.PLAYER_BUTTON_COUNT), countNum);
            _status.text = countStr;
        }
        else if (resItem.id == 2001)
        {
            // Ids 2001 to 2003 show the stored bonus level as is.
            int levelNum = myPlayer.tplayer.@private.expBonusLevel;
            countStr = string.Format(LocalizerUtility.Localized(Locale.PLAYER_BUTTON_LEVEL), levelNum);
            _status.text = countStr;
        }
        else if (resItem.id == 2002)
        {
            int levelNum = myPlayer.tplayer.@private.mineralBonusLevel;
            countStr = string.Format(LocalizerUtility.Localized(Locale.PLAYER_BUTTON_LEVEL), levelNum);
            _status.text = countStr;
        }
        else if (resItem.id == 2003)
        {
            int levelNum = myPlayer.tplayer.@private.criticalBonusLevel;
            countStr = string.Format(LocalizerUtility.Localized(Locale.PLAYER_BUTTON_LEVEL), levelNum);
            _status.text = countStr;
        }
        else if (resItem.id == 2004)
        {
            int levelNum = myPlayer.tplayer.@private.chatMacroSlotLevel;
            // The chat macro slot level is shown one higher than stored, so a stored 0 reads as
            // level 1. The custom room slot count below is shown the same way.
            countStr = string.Format(LocalizerUtility.Localized(Locale.PLAYER_BUTTON_LEVEL), levelNum + 1);
            _status.text = countStr;
        }
        else if (resItem.id == 1007)
        {
            int levelNum = myPlayer.tplayer.@private.customRoomSlotCount;
            countStr = string.Format(LocalizerUtility.Localized(Locale.PLAYER_BUTTON_LEVEL), levelNum + 1);
            _status.text = countStr;
        }
        else if (resItem.id == 1008)
        {
            int levelNum = myPlayer.tplayer.@private.customRoomSize;
            // The room size is the base 19 by 16 grown by the level on both axes; level 2 shows 21
            // by 18.
            string sizeStr = string.Format(LocalizerUtility.Localized(Locale.PLAYER_BUTTON_SIZE),
                                                           (CUSTOM_ROOM_BASE_WIDTH + levelNum),
                                                           (CUSTOM_ROOM_BASE_HEIGHT + levelNum));
            _status.text = sizeStr;
        }
        else if (resItem.id == 1004)
        {
            var skill = myPlayer.getItem(resItem.id);
            // If the player lacks the item, the status text is left unchanged.
            if (skill == null) return;

            // The remaining time is the item's expiry minus the current time, formatted by
            // Utility.ItemBeautyTime.
            long time = skill.untilAt - Utility.getTime();
            _status.text = Utility.ItemBeautyTime(time, true);
        }
        else if (resItem.id == 1009)
        {
            var skill = myPlayer.getItem(resItem.id);
            // Without the item the name tag is hidden and the status is left untouched.
            if (skill == null)
            {
                _nametag.SetActive(false);
                return;
            }

            _nametag.SetActive(true);

            long time = skill.untilAt - Utility.getTime();
            _status.text = Utility.ItemBeautyTime(time, true);

            // The player's name is coloured with their name colour and then converted to a form
            // uGUI text can render.
            string str = Utility.NickColor(myPlayer.tplayer.@public.name, myPlayer.tplayer.@public.nameColor);
            _name.text = Utility.ToUguiFormat(str);
        }
    }
}

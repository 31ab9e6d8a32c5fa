/*
 * Base component for Unity UI shop cells. Initialize takes an item directly or by id and stores
 * the shop scene. When the item's unitID is nonzero, it also looks up the linked unit. It then
 * calls the virtual Refresh, which derived cells can override to draw themselves. Here Refresh
 * only sets the title, and GetPNGSprite loads a nation-specific sprite for the item.
 */
using UnityEngine;
using UnityEngine.UI;
using DarkTonic.MasterAudio;
using sylefen;
using sylefenReward;

public class ShopCellBase : CachedRectTransform
{
    protected const string SPRITE_PATH = "Global/{0}/ShopItem_New/{1}";
    public Image background;
    public Text title;
    public Sprite mineral;
    public Sprite gas;
    public GameSprite sprite;
    public Button btn;
    public Image btnBg;
    public Text btnText;
    public Outline btnTextOutline;
    public Text price;
    public Image priceType;
    public Text originalPrice;
    public Text desc;
    public Sprite hot;
    public Sprite @new;
    public Sprite sale;
    public Sprite redBg;
    public Sprite greenBg;
    public Sprite redBtnBg;
    public Sprite yellowBtnBg;
    public Sprite blackBtnBg;
    public Text subDesc;

    protected ResourceItem _resItem;
    protected ResourceUnit _resUnit;
    protected Scene_Shop _scene;

    public ResourceItem resItem { get { return _resItem; } }
    public ResourceUnit resUnit { get { return _resUnit; } }
    public Scene_Shop scene { get { return _scene; } }
    public MyPlayer myPlayer { get { return GameManager.Get().myPlayer; } }

    public void Initialize(int resItemID, Scene_Shop scene)
    {
        var res = ResourceManager.Get().getItemByID(resItemID);
        Initialize(res, scene);
    }

    public void Initialize(ResourceItem resItem, Scene_Shop scene)
    {
        _resItem = resItem;
        _scene = scene;

        // An item with a unitID of 0 does not look up a unit.
        if (_resItem.unitID != 0)
            _resUnit = ResourceManager.Get().getUnitByID(_resItem.unitID);

        Refresh();
    }

    protected virtual void Refresh()
    {
        // With no title the call does nothing; a non-empty uiName is preferred over name, and
        // either one goes through ToUguiFormat.
        if (title != null)
            if (!Utility.IsNullOrEmpty(_resItem.uiName))
                title.text = Utility.ToUguiFormat(_resItem.uiName);
            else
                title.text = Utility.ToUguiFormat(_resItem.name);
    }

    /// <summary>
    /// uiSpriteName is used whenever it is not null, otherwise spriteName. For example, Skin01
    /// gives Global/&lt;nation&gt;/ShopItem_New/Skin01. Returns null when both names are null or
    /// the load gives no Sprite.
    /// </summary>
    protected Sprite GetPNGSprite()
    {
        var spriteName = "";
        if (_resItem.uiSpriteName != null)
            spriteName = _resItem.uiSpriteName;
        else
            spriteName = _resItem.spriteName;

        if (spriteName != null)
        {
            var soPath = string.Format(SPRITE_PATH, Global.GlobalManager.Get().NationShortName(), spriteName);
            var _sprite = Utility.LoadResource(soPath, typeof(Sprite), true) as Sprite;
            return _sprite;
        }

        return null;
    }
}

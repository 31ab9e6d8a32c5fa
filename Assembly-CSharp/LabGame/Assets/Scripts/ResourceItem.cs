/*
 * Describes one shop item built from an XML node. LoadFrom turns the node into display names,
 * sprite names, obscured prices, event and holding-day prices, shop positions and per-nation store
 * prices, and registers items that list skin set members with ResourceManager. The query methods
 * read those fields, some together with shared game state: GetEventInfo looks up GameManager's
 * current event, GettableInSkinSet scans ResourceManager's skin set list, and GetTPet searches the
 * local player's pets by unit id. Sprites and the money texture are created on first access and
 * cached. GettableInSkinSet only sees sets loaded so far, and the exclusion flag uses the nation
 * known when LoadFrom ran.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using sylefen;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public class ResourceItem : ResourceBase {
    /// <summary>
    /// Integer category codes stored in type and uiType; LoadFrom maps the lowercase KEY_ strings
    /// onto them.
    /// </summary>
    public class Type {
        public const int ONI_SKIN = 100;
        public const int HUMAN_SKIN = 101;
        public const int UPGRADE = 102;
        public const int ARROW_SKIN = 103;
        public const int ITEM = 104;
        public const int CASH = 105;
        public const int AVATAR = 106;
        public const int ETC = 107;
        public const int PET = 108;
        public const int PET_ETC = 109;
        public const int EMBLEM = 110;
        public const int ACTION = 111;
        public const int MOVABLE_BANNER = 112;
        public const int PURCHASABLE_BANNER = 113;
        public const int DESC_BANNER = 114;
        public const int NPC_BANNER = 115;

        public static bool IsSkin(int type) {
            return type == ONI_SKIN || type == HUMAN_SKIN;
        }

        /// <summary>
        /// True only for the four banner codes 112 to 115, so an unset uiType of -1 gives false.
        /// </summary>
        public static bool IsBanner(int type) {
            if( type == MOVABLE_BANNER ||
                type == PURCHASABLE_BANNER ||
                type == DESC_BANNER ||
                type == NPC_BANNER) {
                return true;
            }
            return false;
        }
    }
    
    /// <summary>
    /// Per-event price override stored in eventInfoDic under the node's EventID; the constructor
    /// defaults (-1 days and money item, Mineral, zeros) remain for any child the EventPriceInfo
    /// node lacks.
    /// </summary>
    public class EventInfo {
        public string eventName;
        public int days;
        public PriceType priceType;
        public int moneyItemID;
        public int price;
        public int amount;
        public int order;

        public EventInfo() {
            eventName = string.Empty;
            days = -1;
            priceType = PriceType.Mineral;
            moneyItemID = -1;
            price = 0;
            amount = 0;
            order = 0;
        }
    }

    public class DefaultAction {
        /// <summary>
        /// Every item has this action: LoadFrom puts it first in actionIDList, and HasAction
        /// accepts it without searching the list.
        /// </summary>
        public const int SEE_FRONT = 7000;

        public static void AddDefualtAction(List<int> inputList) {
            inputList.Add(SEE_FRONT);
        }
    }

    /// <summary>
    /// Menu and tab indexes read from menuIdx and tabIdx attributes, -1 when an attribute is
    /// absent.
    /// </summary>
    public class ShopPosition {
        public int menuIdx;
        public int tabIdx;
    }

    //// key
    private const string KEY_ONI_SKIN = "oniskin";
    private const string KEY_HUMAN_SKIN = "humanskin";
    private const string KEY_UPGRADE = "upgrade";
    private const string KEY_ARROW_SKIN = "arrowskin";
    private const string KEY_ITEM = "item";
    private const string KEY_CASH = "cash";
    private const string KEY_AVATAR = "avatar";
    private const string KEY_ETC = "etc";
    private const string KEY_PET = "pet";
    private const string KEY_PET_ETC = "petetc";
    private const string KEY_EMBLEM = "emblem";
    private const string KEY_ACTION = "action";
    private const string KEY_MOVABLE_BANNER = "movablebanner";
    private const string KEY_PURCHASABLE_BANNER = "purchasablebanner";
    private const string KEY_DESC_BANNER = "descbanner";
    private const string KEY_NPC_BANNER = "npcbanner";
    private const string KEY_PET_DOG = "dog";
    private const string KEY_PET_CAT = "cat";

    public string uiSpriteName;
    public string spriteName;
    public string textureName;
    public string prefabName;
    public string upgradeTextureName;
    public string moneySpriteName;
    public string desc;
    public string subDesc;
    /// <summary>
    /// Obscured values keep prices encoded in memory; they convert implicitly to and from int and
    /// float, which is how LoadFrom assigns int.Parse results directly.
    /// </summary>
    public ObscuredInt price;
    public ObscuredInt cashPrice;
    /// <summary>
    /// priceList and dayList each gain one entry per HoldingDay node, but priceTypeList only gains
    /// one when PriceType matches a known value, so its length can be smaller and its indexes need
    /// not line up.
    /// </summary>
    public List<ObscuredInt> priceList = new List<ObscuredInt>();
    public List<PriceType> priceTypeList = new List<PriceType>();
    public string actionName;
    public string shopAction;
    /// <summary>
    /// One entry per event id, because Dictionary.Add rejects a second entry for the same key.
    /// </summary>
    private Dictionary<int, EventInfo> eventInfoDic = new Dictionary<int, EventInfo>();
    public List<int> dayList = new List<int>();
    public List<int> actionIDList = new List<int>();
    public bool isPlayOnce;
    public ObscuredFloat realPrice;
    public string icon;
    public ObscuredInt type;
    /// <summary>
    /// Stays -1 unless the uiType element names one of the two banner kinds LoadFrom recognizes.
    /// </summary>
    public ObscuredInt uiType = -1;
    public bool visible;
    public bool buyable;
    public bool isOnlyEventItem;
    public bool isNewItem;     // 신규 여부.
    public bool isRotationItem;    // 로테이션 여부.
    public int rotationOrder = 100;    // 로테이션 순서.
    public bool isSetItem;     // 세트 여부.
    public float salePercentage;   // 할인 정보.
    /// <summary>
    /// Stays -1 unless a unit element is present; GetTPet matches this against the player's pets.
    /// </summary>
    public int unitID = -1;
    public int levelLimit = 1;
    public List<int> skinSetIds = new List<int>();
    public ObscuredInt param1 = 0;    // NPC 대화 Array
    public ObscuredInt param2 = 0;    // NPC 대화 Repeat Types
    public string onestoreItemID;
    public string googleItemID;
    public string appleItemID;
    /// <summary>
    /// 100 means not obtainable in the lab for GettableInLab; LoadFrom changes it only for skin
    /// types that have a LabInfo node.
    /// </summary>
    public int labLevel = 100;   // 랩 소환 레벨
    /// <summary>
    /// Row is the Global.Nations value cast to int; LoadFrom writes column 0 when the node's
    /// IAPPrice attribute equals one fixed string and column 1 otherwise.
    /// </summary>
    public string[,] IAPPrice = new string[6, 2];  // 1 = true , 2 = fasle
    public bool awesomePack;
    /// <summary>
    /// LoadFrom always overwrites this, falling back to 15 rather than -1 when emblemNo is absent.
    /// </summary>
    public int emblemNo = -1;
    public int avatarIndex;
    public int order;
    public bool countable;
    /// <summary>
    /// LoadFrom overwrites this initial value, passing null as the fallback.
    /// </summary>
    public string sceneToMove = string.Empty;
    /// <summary>
    /// Null unless a presentation node exists; an empty list when presentation has no
    /// movablebanner/position children.
    /// </summary>
    public List<ShopPosition> bannerPosition;
    public ShopPosition positionToMove;
    public string labItemTier;
    public int labPrice;
    public bool isExcluded;
    public PetType petType;
    public bool isRecommend;
    public bool isNewRecommend;
    public bool isUsableETC;
    public string uiName;
    public enum LabTier {  //구매 가능 상태.
        Normal = 1,
        High,
        Default,
        Rare,
        Special,
        LabOnly
    };

    public enum PriceType {
        None = -1,
        Mineral = 0,
        Gas,
        Event,
    }

    public enum PetType {
        Dog = 0,
        Cat
    }

    /// <summary>
    /// Caches filled lazily by the sprite, uiSprite and MoneyTexture properties.
    /// </summary>
    private ResourceSprite _sprite = null;
    private ResourceSprite _uiSprite = null;
    private Texture2D moneyTexture = null;

    /// <summary>
    /// Private, so instances come only from LoadFrom.
    /// </summary>
    private ResourceItem(int id) : base(id) { }

    /// <summary>
    /// Returns null when this item has no price override for the event GameManager reports as
    /// current.
    /// </summary>
    public EventInfo GetEventInfo() {
        int event_idx = GameManager.Get().CurrentEvent;

        if (eventInfoDic.ContainsKey(event_idx) == true) {
            return eventInfoDic[event_idx];
        }
        return null;
    }

    /**
     * @brief   해당 아이템이 스킨셋에 포함되는 아이템 중 하나인지 확인하고 true/false 로 리턴
     */
    public bool GettableInSkinSet() {
        // Only items whose node listed skinSetIds are in this list; a set not yet loaded is not
        // seen.
        List<ResourceItem> skinset = ResourceManager.get().skinSets;

        for (int i = 0; i < skinset.Count; ++i) {
            ResourceItem item = skinset[i];
            // Hidden or unbuyable sets are skipped, so an item that belongs only to such sets
            // gives false.
            if (item.visible == false || item.buyable == false) {
                continue;
            }

            for (int j = 0; j < item.skinSetIds.Count; ++j) {
                int itemID = item.skinSetIds[j];

                if (itemID == this.id) {
                    return true;
                }
            }
        }
        return false;
    }

    public bool GettableInLab() {
        // Example: without LabInfo labLevel keeps 100 and this is false; a LabInfo node lacking
        // level gives -1, so this is true.
        return this.labLevel == 100 ? false : true;
    }

    public string labTierName {
        get {
            if (!Utility.IsNullOrEmpty(labItemTier)) {
                // Example: tier "Rare" looks up the key "Misc/Shop/Sort/labRare".
                return LocalizerUtility.Localized("Misc/Shop/Sort/lab" + labItemTier);
            }
            return string.Empty;
        }
    }

    public ResourceSprite sprite {
        get {
            // Created once and reused; a null spriteName keeps returning null.
            if (_sprite == null && spriteName != null) {
                _sprite = new ResourceSprite(spriteName);
            }
            return _sprite;
        }
    }
    public ResourceSprite uiSprite {
        get {
            if (_uiSprite == null && uiSpriteName != null) {
                _uiSprite = new ResourceSprite(uiSpriteName);
            }
            return _uiSprite;
        }
    }

    public Texture2D MoneyTexture {
        get {
            if (moneyTexture == null && moneySpriteName != null) {
                // Example: moneySpriteName "ui/coin.png" loads "Sprite/coin". A failed load leaves
                // the field null, so the load is tried again on the next access.
                moneyTexture = Utility.LoadResource(string.Format("Sprite/{0}", System.IO.Path.GetFileNameWithoutExtension(moneySpriteName)), typeof(Texture2D), true) as Texture2D;
            }
            return moneyTexture;
        }
    }

    public static ResourceItem LoadFrom(XmlNode n) {
        // A missing id attribute makes this throw, and a non-numeric value throws FormatException;
        // malformed numbers elsewhere also throw, except inside the EventPriceInfo loop.
        ResourceItem ret = new ResourceItem(int.Parse(n.Attributes["id"].InnerText));
        // name의 경우 Localize 문자열에 대한 id가 들어있으므로 바로 처리
        ret.name = LocalizerUtility.Localized(Utility.GetChildText(n, "name"));
        ret.uiName = LocalizerUtility.Localized(Utility.GetChildText(n, "uiName"));

        string type = Utility.GetChildText(n, "type");
        if (!Utility.IsNullOrEmpty(type)) {
            // Lowercasing makes the match case-insensitive; an unknown key leaves type at 0, which
            // matches no Type code.
            type = type.ToLower();
            if (type.Equals(KEY_ONI_SKIN) == true) {
                ret.type = Type.ONI_SKIN;
            } else if (type.Equals(KEY_HUMAN_SKIN) == true) {
                ret.type = Type.HUMAN_SKIN;
            } else if (type.Equals(KEY_UPGRADE) == true) {
                ret.type = Type.UPGRADE;
            } else if (type.Equals(KEY_ARROW_SKIN) == true) {
                ret.type = Type.ARROW_SKIN;
            } else if (type.Equals(KEY_ITEM) == true) {
                ret.type = Type.ITEM;
            } else if (type.Equals(KEY_CASH) == true) {
                ret.type = Type.CASH;
            } else if (type.Equals(KEY_AVATAR) == true) {
                ret.type = Type.AVATAR;
            } else if (type.Equals(KEY_ETC) == true) {
                ret.type = Type.ETC;
            } else if (type.Equals(KEY_PET) == true) {
                ret.type = Type.PET;
            } else if (type.Equals(KEY_PET_ETC) == true) {
                ret.type = Type.PET_ETC;
            } else if (type.Equals(KEY_EMBLEM) == true) {
                ret.type = Type.EMBLEM;
            } else if (type.Equals(KEY_ACTION) == true) {
                ret.type = Type.ACTION;
            } else if (type.Equals(KEY_MOVABLE_BANNER) == true) {
                ret.type = Type.MOVABLE_BANNER;
            } else if (type.Equals(KEY_PURCHASABLE_BANNER) == true) {
                ret.type = Type.PURCHASABLE_BANNER;
            } else if (type.Equals(KEY_DESC_BANNER) == true) {
                ret.type = Type.DESC_BANNER;
            } else if (type.Equals(KEY_NPC_BANNER) == true) {
                ret.type = Type.NPC_BANNER;
            }
        }

        string menuType = Utility.GetChildText(n, "uiType");
        if (!Utility.IsNullOrEmpty(menuType)) {
            menuType = menuType.ToLower();
            // Only the two banner kinds are recognized here; any other value leaves uiType at -1.
            if (menuType.Equals(KEY_PURCHASABLE_BANNER) == true) {
                ret.uiType = Type.PURCHASABLE_BANNER;
            } else if (menuType.Equals(KEY_MOVABLE_BANNER) == true) {
                ret.uiType = Type.MOVABLE_BANNER;
            }
        }

        ret.uiSpriteName = Utility.GetChildText(n, "uiSprite");
        ret.spriteName = Utility.GetChildText(n, "sprite");
        ret.textureName = Utility.GetChildText(n, "texture");
        ret.prefabName = Utility.GetChildText(n, "prefab");
        ret.upgradeTextureName = Utility.GetChildText(n, "upgradeTexture");
        ret.moneySpriteName = Utility.GetChildText(n, "moneySprite");
        ret.desc = LocalizerUtility.Localized(Utility.GetChildText(n, "description"));
        ret.subDesc = LocalizerUtility.Localized(Utility.GetChildText(n, "subDescription"));
        ret.price = int.Parse(Utility.GetChildText(n, "price", "0"));
        ret.cashPrice = int.Parse(Utility.GetChildText(n, "cashPrice", "0"));
        // Invariant culture makes "1.5" parse the same on devices whose locale uses a decimal
        // comma.
        ret.realPrice = float.Parse(Utility.GetChildText(n, "realPrice", "0"), System.Globalization.CultureInfo.InvariantCulture);
        ret.actionName = Utility.GetChildText(n, "actionName", "Idle");
        ret.shopAction = Utility.GetChildText(n, "shopAction", "LoopIdle");
        ret.isPlayOnce = Utility.GetChildBoolean(n, "isPlayOnce", false);
        ret.visible = Utility.GetChildBoolean(n, "visible", true);
        ret.buyable = Utility.GetChildBoolean(n, "buyable", true);
        ret.isOnlyEventItem = Utility.GetChildBoolean(n, "onlyEventItem", false);

        string attrText = null;
        attrText = Utility.GetChildText(n, "levelRestriction");
        // When the element is absent levelLimit keeps its default of 1.
        if (attrText != null) {
            ret.levelLimit = int.Parse(Utility.GetChildText(n, "levelRestriction", "1"));
        }
        attrText = Utility.GetChildText(n, "unit");
        if (attrText != null) {
            ret.unitID = int.Parse(attrText);
        }

        XmlNodeList skinSetIds = n.SelectNodes("skinSetIds");
        if (skinSetIds.Count > 0) {
            // The item joins the shared skin set list once per load, before its member ids are
            // appended.
            ResourceManager.get().skinSets.Add(ret);
            for (int i = 0; i < skinSetIds.Count; i++) {
                ret.skinSetIds.Add(int.Parse(skinSetIds[i].InnerText));
            }
        }

        ret.param1 = int.Parse(Utility.GetChildText(n, "param1", "0"));
        ret.param2 = int.Parse(Utility.GetChildText(n, "param2", "0"));
        ret.onestoreItemID = Utility.GetChildText(n, "onestoreItemID");
        ret.googleItemID = Utility.GetChildText(n, "googleItemID");
        ret.appleItemID = Utility.GetChildText(n, "appleItemID");
        ret.awesomePack = Utility.GetChildBoolean(n, "awesomePack", false);

        // Only skin types read lab data, and only from the first LabInfo node; level and price
        // become -1 when their children are missing.
        if (ret.type == Type.ONI_SKIN || ret.type == Type.HUMAN_SKIN) {
            XmlNodeList ID_LabInfo = n.SelectNodes("LabInfo");
            if (ID_LabInfo.Count > 0) {
                ret.labLevel = Utility.GetChildInt(ID_LabInfo[0], "level", -1);
                ret.labItemTier = Utility.GetChildText(ID_LabInfo[0], "tier");
                ret.labPrice = Utility.GetChildInt(ID_LabInfo[0], "price", -1);
            }
        }

        XmlNodeList IDlist_IAPPrice = n.SelectNodes("IAPPrice");
        for (int i = 0; i < IDlist_IAPPrice.Count; i++) {
            // Each IAPPrice node writes one cell; a later node for the same nation and column
            // overwrites an earlier one.
            bool _priceExist = IDlist_IAPPrice[i].Attributes["IAPPrice"].InnerText.Equals(Module1.ns<string>(2584996257u));
            string _strNation = IDlist_IAPPrice[i].Attributes["Nation"].InnerText;
            Global.Nations _nation = Global.GlobalUtility.ShortNameToNation(_strNation);
            ret.IAPPrice[(int)_nation, (_priceExist == true) ? 0 : 1] = (IDlist_IAPPrice[i].InnerText);
        }

        ret.emblemNo = int.Parse(Utility.GetChildText(n, "emblemNo", "15"));
        string avatarInfo = Utility.GetChildText(n, "AvatarInfo");
        // Five fixed values map to indexes 0, 2, 1, 3 and 4; an unmatched or absent AvatarInfo
        // leaves avatarIndex at 0.
        if (avatarInfo != null) {
            if (avatarInfo.Equals(Module1.np<string>(3670422463u)) == true) {
                ret.avatarIndex = 0;
            } else if (avatarInfo.Equals(Module1.nr<string>(3712441893u)) == true) {
                ret.avatarIndex = 2;
            } else if (avatarInfo.Equals(Module1.nr<string>(262463769u)) == true) {
                ret.avatarIndex = 1;
            } else if (avatarInfo.Equals(Module1.ns<string>(3204161054u)) == true) {
                ret.avatarIndex = 3;
            } else if (avatarInfo.Equals(Module1.np<string>(2241542040u)) == true) {
                ret.avatarIndex = 4;
            }
        }
        // 몇일 제한 둘것인가
        XmlNodeList IDList_HoldingDay = n.SelectNodes("HoldingDay");
        if (IDList_HoldingDay != null) {
            for (int i = 0; i < IDList_HoldingDay.Count; ++i) {
                // The EventID attribute is required here; its absence throws and ends the load.
                int holdingID = int.Parse(IDList_HoldingDay[i].Attributes["EventID"].InnerText);

                // 구매 가능한 재화 정보.
                ret.priceList.Add(int.Parse(Utility.GetChildText(IDList_HoldingDay[i], "Price", "0")));
                // Neither known value matched means no priceTypeList entry for this node, while
                // price and day are still added.
                if (Utility.GetChildText(IDList_HoldingDay[i], "PriceType", null) == Module1.no<string>(1129605228u)) {
                    ret.priceTypeList.Add(PriceType.Mineral);
                } else if (Utility.GetChildText(IDList_HoldingDay[i], "PriceType", null) == Module1.ns<string>(182762901u)) {
                    ret.priceTypeList.Add(PriceType.Gas);
                }

                ret.dayList.Add(int.Parse(Utility.GetChildText(IDList_HoldingDay[i], "day", "0")));
            }
        }

        ret.order = int.Parse(Utility.GetChildText(n, "order", "0"));

        ret.countable = Utility.GetChildBoolean(n, "countable", false);

        ret.sceneToMove = Utility.GetChildText(n, "sceneToMove", null);

        XmlNode pres = n.SelectSingleNode("presentation");
        if (pres != null) {
            // Each position node adds one entry, with -1 for any missing index attribute.
            XmlNodeList bannerPos = pres.SelectNodes("movablebanner/position");
            ret.bannerPosition = new List<ShopPosition>();
            for (int i = 0; i < bannerPos.Count; ++i) {
                XmlNode nty = bannerPos[i];
                ShopPosition pos = new ShopPosition {
                    menuIdx = Utility.GetAttributeInt(nty, "menuIdx", -1),
                    tabIdx = Utility.GetAttributeInt(nty, "tabIdx", -1)
                };
                ret.bannerPosition.Add(pos);
            }
        }

        XmlNode move = n.SelectSingleNode("position");
        if (move != null) {
            ret.positionToMove = new ShopPosition {
                menuIdx = Utility.GetAttributeInt(move, "menuIdx", -1),
                tabIdx = Utility.GetAttributeInt(move, "tabIdx", -1)
            };
        }

        XmlNodeList IDList_Action = n.SelectNodes(Module1.nr<string>(2762420567u));
        // The default action goes in before any parsed ids, so actionIDList is never empty after
        // loading.
        DefaultAction.AddDefualtAction(ret.actionIDList);
        if (IDList_Action != null && IDList_Action.Count > 0) {
            for (int i = 0; i < IDList_Action.Count; ++i) {
                ret.actionIDList.Add(int.Parse(IDList_Action[i].InnerText));
            }
        }

        // EventInfo
        XmlNodeList IDlist_EventInfo = n.SelectNodes("EventPriceInfo");
        for (int i = 0; i < IDlist_EventInfo.Count; ++i) {
            // A malformed EventPriceInfo node is logged and skipped without stopping the rest of
            // the load.
            try {
                int eventID = int.Parse(IDlist_EventInfo[i].Attributes["EventID"].InnerText);
                EventInfo info = new EventInfo();

                info.eventName = Utility.GetChildText(IDlist_EventInfo[i], "EventName", string.Empty);
                info.days = int.Parse(Utility.GetChildText(IDlist_EventInfo[i], "EventDays", "-1"));
                if (Utility.GetChildText(IDlist_EventInfo[i], "PriceType", null) == Module1.np<string>(1949198403u)) {
                    info.priceType = PriceType.Mineral;
                } else if (Utility.GetChildText(IDlist_EventInfo[i], "PriceType", null) == Module1.np<string>(3511761604u)) {
                    info.priceType = PriceType.Gas;
                } else if (Utility.GetChildText(IDlist_EventInfo[i], "PriceType", null) == Module1.nr<string>(2407581447u)) {
                    info.priceType = PriceType.Event;
                }
                info.moneyItemID = int.Parse(Utility.GetChildText(IDlist_EventInfo[i], "MoneyItemID", "-1"));
                info.price = int.Parse(Utility.GetChildText(IDlist_EventInfo[i], "Price", "0"));
                info.amount = int.Parse(Utility.GetChildText(IDlist_EventInfo[i], "Amount", "0"));
                info.order = int.Parse(Utility.GetChildText(IDlist_EventInfo[i], "Order", "0"));

                // A repeated EventID throws here; the exception is caught and logged, and the
                // first entry is kept.
                ret.eventInfoDic.Add(eventID, info);
            } catch(System.Exception e) {
                Utility.Log(e);
            }
        }

        XmlNodeList IDList_Exclude = n.SelectNodes(Module1.np<string>(2556532028u));
        // The nation is read once at load time; a later nation change does not update isExcluded.
        Global.Nations myNation = Global.GlobalManager.Get().nation;
        Global.Nations excludedNation = Global.Nations.NONE;
        if (IDList_Exclude != null && IDList_Exclude.Count != 0) {
            for (int i = 0; i < IDList_Exclude.Count; ++i) {
                excludedNation = Global.GlobalUtility.ShortNameToNation(IDList_Exclude[i].InnerText);
                if (myNation == excludedNation) {
                    ret.isExcluded = true;
                    break;
                }
            }
        }

        // Missing or unknown values leave petType at Dog, the enum's zero value.
        string pet = Utility.GetChildText(n, "petType");
        if (!Utility.IsNullOrEmpty(pet)) {
            pet = pet.ToLower();
            if (pet.Equals(KEY_PET_DOG) == true) {
                ret.petType = PetType.Dog;
            } else if (pet.Equals(KEY_PET_CAT) == true) {
                ret.petType = PetType.Cat;
            }
        }

        ret.isRecommend = Utility.GetChildBoolean(n, "is_recommend", false);
        ret.isNewRecommend = Utility.GetChildBoolean(n, "is_new_recommend", false);
        ret.isUsableETC = Utility.GetChildBoolean(n, "isUsableETC", false);

        return ret;
    }

    public string realPriceText {
        get {
            // Example: realPrice 1.25 gives 1250 followed by the localized coin text; the cast
            // truncates toward zero.
            int left = (int)(realPrice * 1000.0f);
            return left + LocalizerUtility.Localized("Misc/Shop/DetailDisplayCoin");
        }
    }

    public bool IsDefaultItem() {
        // True for a fixed set of seven ids, whatever the item's loaded data.
        if (this.id == 7000 || this.id == 200 || this.id == 500 || this.id == 107 || this.id == 201 || this.id == 899 || this.id == 1300) {
            return true;
        }
        return false;
    }

    public static string PetTypeToString(PetType pet) {
        if (pet == PetType.Dog) {
            // Each known pet type has its own localization key; any other value returns an empty
            // string.
            return LocalizerUtility.Localized(Module1.nq<string>(1164494627u));
        } else if (pet == PetType.Cat) {
            return LocalizerUtility.Localized(Module1.nq<string>(169963316u));
        }
        return string.Empty;
    }

    public bool HasAction(int actionItemID) {
        // Checked first, so it holds even for items whose list has been cleared.
        if (actionItemID == DefaultAction.SEE_FRONT) {
            return true;
        }

        for (int i = 0; i < actionIDList.Count; ++i) {
            if (actionIDList[i] == actionItemID) {
                return true;
            }
        }
        return false;
    }

    public bool IsUnequipable() {
        // Only avatar items qualify, and only for indexes 0, 1 and 4; since unmatched AvatarInfo
        // leaves 0, such avatars also count.
        if (this.type == Type.AVATAR) {
            if (avatarIndex == 0) {
                return true;
            } else if (avatarIndex == 1) {
                return true;
            } else if (avatarIndex == 4) {
                return true;
            }
        }
        return false;
    }

    public TPet GetTPet() {
        // Only PET items are looked up; the first pet with the same unitID is returned, and null
        // when none matches.
        if (type == Type.PET) {
            var pets = GameManager.Get().myPlayer.tplayer.@private.pets;

            for (int i = 0; i < pets.Count; ++i) {
                var pet = pets[i];

                if (pet.unitID == unitID) {
                    return pet;
                }
            }

            return null;
        }
        return null;
    }

    public bool IsSummonedPet() {
        var pet = GetTPet();

        if (pet == null) {
            return false;
        }

        // A pet counts as summoned only when its state is 1; any other state, or no owned pet,
        // gives false.
        if(pet.state == 1) {
            return true;
        }

        return false;
    }
}

/*
 * Runs the shop scene. Selecting a tab builds shop cells from the item table. Buy, use, unequip
 * and rename actions go to the server as packets, and their results come back through handleEvent.
 * On success, the server's player data replaces the local copy, and the top bar and current tab
 * are rebuilt; on failure, the server's message is shown. Real-money purchases take three steps: a
 * CashLimit request, then the store purchase, then a BuyItem request carrying the two strings from
 * the purchase event, with _itemToBuy held across all three. Many buttons act on the item id last
 * stored by SetCurrentItem.
 */
using UnityEngine;
using System.Collections.Generic;
using sylefen;

public class Scene_Shop : Scene_Base
{
	private const string SHOP_CELL_PREFAB = "Prefab/ShopCell";

	// the item types that each tab of the shop lists: tab 0 the recommended items, tab 3 the pets that item 1103 (GO_TO_PET_SHOP) leads to
	private static readonly int[][] TAB_ITEM_TYPES = new int[][] {
		new int[] { },
		new int[] { ResourceItem.Type.HUMAN_SKIN, ResourceItem.Type.ONI_SKIN, ResourceItem.Type.ARROW_SKIN },
		new int[] { ResourceItem.Type.AVATAR, ResourceItem.Type.ACTION, ResourceItem.Type.EMBLEM },
		new int[] { ResourceItem.Type.PET, ResourceItem.Type.PET_ETC },
		new int[] { ResourceItem.Type.ITEM, ResourceItem.Type.ETC, ResourceItem.Type.UPGRADE },
		new int[] { ResourceItem.Type.CASH },
	};

	/// <summary>
	/// Set in Awake and cleared in OnDestroy; it stays unset when Awake redirects to Scene_Init, so
	/// Get can return null.
	/// </summary>
	private static Scene_Shop _singleton;

	public TabManager shopTabManager;
	public UIDraggablePanel2 shopScrollView;
	public Panel_PetNicknameCheck petNicknameCheck;
	public Panel_Cash cashChargePanel;
	public Panel_FreeGas freeGasPanel;
	public Panel_MineralCharge mineralChargePanel;
	public Panel_BoxOpened boxOpenedPanel;

	/// <summary>
	/// Id of the item that OnBuy, OnBuyEventItem, OnTakeOff, OnExplanation and OnClickActionList
	/// act on; set by SetCurrentItem or BuyByID.
	/// </summary>
	private int _currentItemID;
	private int _currentTab;
	/// <summary>
	/// Pending real-money item: set by BuyItem, read when the CashLimit reply and the purchase
	/// event arrive, and cleared when the purchase completes, fails or is cancelled.
	/// </summary>
	private ResourceItem _itemToBuy;

	public static Scene_Shop Get()
	{
		return _singleton;
	}

	/// <summary>
	/// Any positive salePercentage counts as a discount; zero or a negative value does not.
	/// </summary>
	public static bool IsItemDiscounted(ResourceItem resItem)
	{
		return resItem.salePercentage > 0f;
	}

	/// <summary>
	/// Picks the price in a fixed order: the event price when isEvent is set and event info exists,
	/// then priceList[index] when the index is within the list, then cashPrice when above zero,
	/// else price. For example, with an empty priceList, cashPrice 0 and price 500, index 0 returns
	/// 500.
	/// </summary>
	public static int GetItemPrice(ResourceItem resItem, int index, bool isEvent)
	{
		if (isEvent && resItem.GetEventInfo() != null)
			return resItem.GetEventInfo().price;

		if (index < resItem.priceList.Count)
			return resItem.priceList[index];

		return resItem.cashPrice > 0 ? (int)resItem.cashPrice : (int)resItem.price;
	}

	/// <summary>
	/// Follows the same order as GetItemPrice but reads priceTypeList, so callers pass the same
	/// index and isEvent to both; in the example there the type is Mineral, while a positive
	/// cashPrice would give Gas.
	/// </summary>
	public static ResourceItem.PriceType GetItemPriceType(ResourceItem resItem, int index, bool isEvent)
	{
		if (isEvent && resItem.GetEventInfo() != null)
			return ResourceItem.PriceType.Event;

		if (index < resItem.priceTypeList.Count)
			return resItem.priceTypeList[index];

		return resItem.cashPrice > 0 ? ResourceItem.PriceType.Gas : ResourceItem.PriceType.Mineral;
	}

	public override void Awake()
	{
		// Without Scene_Init loaded, the method returns before base.Awake, so the singleton, ads,
		// snow and music steps are all skipped.
		if (!GameManager.Get().isSceneInitLoaded)
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("Scene_Init");
			return;
		}

		base.Awake();

		_singleton = this;

		AndroidManager.ShowBannerAd(false);
		if (GameManager.Get().showSnow)
			ShowSnowParticle();

		PlayBGM(GameData.Get().themeBGM);
	}

	public override void Start()
	{
		base.Start();

		// the shop opens with its panels closed
		OnClickCashChargeClose();
		OnClickFreeGasClose();
		OnClickMineralChargeClose();
		OnClickBoxClose();
		Utility.SetActive(petNicknameCheck, false);

		// Registers OnClickTab as the tab callback; the cells are built by OnClickTab on each tab
		// selection.
		shopTabManager.Init(OnClickTab, true);
	}

	// lists the visible items of the tab's types in shop cells, with their price, discount and level
	private void OnClickTab(int index)
	{
		_currentTab = index;

		// The true argument includes inactive cells; Destroy takes effect at the end of the frame,
		// so old cells are still in the hierarchy while new ones are added.
		foreach (ShopCell old in shopScrollView.GetComponentsInChildren<ShopCell>(true))
			Destroy(old.gameObject);

		GameObject prefab = Resources.Load(SHOP_CELL_PREFAB, typeof(GameObject)) as GameObject;
		// Tab 0 has no types and filters on isRecommend instead; an index beyond TAB_ITEM_TYPES
		// throws here.
		List<int> types = new List<int>(TAB_ITEM_TYPES[index]);
		// Cells follow the enumeration order of the items dictionary, and items that are not
		// visible are skipped on every tab.
		foreach (ResourceItem item in ResourceManager.Get().items.Values)
		{
			if (!item.visible || !(index == 0 ? item.isRecommend : types.Contains(item.type)))
				continue;

			ShopCell cell = NGUITools.AddChild(shopScrollView.gameObject, prefab).GetComponent<ShopCell>();
			cell.gameObject.name = item.id.ToString();
			cell.Init(this, item.id, shopScrollView);
			RefreshCell(cell, item);
		}
	}

	/// <summary>
	/// Uses the regular price at index 0 and never the event price. CASH items show realPriceText
	/// instead of a number. The icon is "gas" only for the Gas type, so Mineral and Event both show
	/// "mineral".
	/// </summary>
	private void RefreshCell(ShopCell cell, ResourceItem item)
	{
		TPlayerPrivate player = GameManager.Get().myPlayer.tplayer.@private;
		int price = GetItemPrice(item, 0, false);
		ResourceItem.PriceType priceType = GetItemPriceType(item, 0, false);
		bool isDiscounted = IsItemDiscounted(item);
		// Strictly greater: with levelLimit 10, a level 8 player sees the requirement and a level
		// 10 player does not.
		bool isLevelLimited = item.levelLimit > GameManager.Get().myPlayer.tplayer.@public.level;

		cell.name.text = item.name;
		cell.gold.text = item.type == ResourceItem.Type.CASH ? item.realPriceText : price.ToString();
		cell.goldSprite.spriteName = priceType == ResourceItem.PriceType.Gas ? "gas" : "mineral";
		Utility.SetActive(cell.originGold, isDiscounted);
		if (isDiscounted)
			cell.originGold.text = ((int)item.price).ToString();
		Utility.SetActive(cell.reqLevel, isLevelLimited);
		if (isLevelLimited)
			cell.reqLevelLabel.text = item.levelLimit.ToString();
		// The action list button appears only for items with two or more actions.
		Utility.SetActive(cell.actionListBtn, item.actionIDList.Count > 1);

		// A skin is in use when its unitID equals the avatar id set for its side; the one flag
		// drives both SetUsing and SetTakeOff.
		bool isUsing = (item.type == ResourceItem.Type.HUMAN_SKIN && item.unitID == player.humanAvatarID)
			|| (item.type == ResourceItem.Type.ONI_SKIN && item.unitID == player.oniAvatarID);
		cell.SetUsing(isUsing);
		cell.SetTakeOff(isUsing);
	}

	public override void OnDestroy()
	{
		// Only the registered instance clears the reference, so a newer shop's singleton survives
		// an older one's destruction.
		if (_singleton == this)
			_singleton = null;

		base.OnDestroy();
	}

	public override void handleEvent(GameEvent e)
	{
		base.handleEvent(e);

		if (e.type == GameEventType.SOCKET_GOT_PACKET)
		{
			Packet packet = e.args[0] as Packet;

			if (packet.type == Packet.Type.CashLimitResult)
			{
				// Starts the store purchase for the pending item, using the ONESTORE id when that
				// constant is set and the Google id otherwise; the loading alert stays up until a
				// purchase event or the BuyItem reply hides it.
				if (_itemToBuy != null)
					AndroidManager.requestPurchase(Constants.ONESTORE ? _itemToBuy.onestoreItemID : _itemToBuy.googleItemID);
			}
			else if (packet.type == Packet.Type.BuyItemResult)
			{
				hideLoadingAlert();

				// Each result packet carries a status, a message and a player, and all of them are
				// handled the same way by OnItemResult.
				BuyItemResult result = Utility.GetExtensible<BuyItemResult>(packet);
				OnItemResult(result.status, result.message, result.player);
			}
			else if (packet.type == Packet.Type.UseItemResult)
			{
				hideLoadingAlert();

				UseItemResult result = Utility.GetExtensible<UseItemResult>(packet);
				OnItemResult(result.status, result.message, result.player);
			}
			else if (packet.type == Packet.Type.UnequipItemResult)
			{
				hideLoadingAlert();

				UnequipItemResult result = Utility.GetExtensible<UnequipItemResult>(packet);
				OnItemResult(result.status, result.message, result.player);
			}
			else if (packet.type == Packet.Type.PetRenameResult)
			{
				hideLoadingAlert();

				PetRenameResult result = Utility.GetExtensible<PetRenameResult>(packet);
				OnItemResult(result.status, result.message, result.player);
			}
		}
		else if (e.type == GameEventType.PURCHASE_COMPLETED)
		{
			if (_itemToBuy != null)
			{
				showLoadingAlert();
				// The two strings from the purchase event go into the request; clearing _itemToBuy
				// afterwards means a repeated completion event sends nothing.
				SendBuyItemRequest(_itemToBuy.id, -1, null, e.args[0] as string, e.args[1] as string, -1, 0);
				_itemToBuy = null;
			}
		}
		else if (e.type == GameEventType.PURCHASE_FAILED || e.type == GameEventType.PURCHASE_CANCELLED)
		{
			// Dropping the pending item makes any later CashLimit reply or completion event do
			// nothing.
			_itemToBuy = null;
			hideLoadingAlert();
		}
	}

	private void OnItemResult(int status, string message, TPlayer player)
	{
		if (LMPacketResult.isSuccess(status))
		{
			// The whole local player is replaced, so the rebuilt tab shows updated balances,
			// ownership and in-use state.
			GameManager.Get().myPlayer.tplayer = player;
			RefreshTopbar();
			OnClickTab(_currentTab);
		}
		else
		{
			GameManager.Get().showAlert(message, Panel_Alert.ButtonType.OKAY, null);
		}
	}

	public override void OnBack()
	{
		// When OnBackBase returns true the back press ends there; otherwise the shop leaves for
		// the lobby.
		if (OnBackBase())
			return;

		AwesomeSceneManager.Get().LoadLobby(false);
	}

	public void SetCurrentItem(int itemID)
	{
		_currentItemID = itemID;
	}

	// an item sold for real money: the store takes the payment, the server checks the receipt
	public void BuyItem(int itemID)
	{
		ResourceItem item = ResourceManager.Get().getItemByID(itemID);
		if (item == null)
		{
			GameManager.Get().showAlert(LocalizerUtility.Localized("UnknownError"), Panel_Alert.ButtonType.OKAY, null);
			return;
		}

		// Kept for handleEvent, which needs it for the store request and the final BuyItem
		// request.
		_itemToBuy = item;

		CashLimit cashLimit = new CashLimit();
		cashLimit.dataID = item.id;
		cashLimit.isGift = false;
		showLoadingAlert();
		ClientManager.SendPacket(Packet.Type.CashLimit, cashLimit);
	}

	public void Buy(ResourceItem resItem, int price, ResourceItem.PriceType priceType)
	{
		TPlayerPrivate player = GameManager.Get().myPlayer.tplayer.@private;

		// Only Mineral (checked against gameMoney) and Gas (checked against cashMoney) are
		// checked. For example, a Mineral price of 500 with 300 gameMoney shows NotEnoughMoney and
		// sends nothing.
		if ((priceType == ResourceItem.PriceType.Mineral && player.gameMoney < price) ||
			(priceType == ResourceItem.PriceType.Gas && player.cashMoney < price))
		{
			GameManager.Get().showAlert(LocalizerUtility.Localized("NotEnoughMoney"), Panel_Alert.ButtonType.OKAY, null);
			return;
		}

		GameManager.Get().showAlert(string.Format(LocalizerUtility.Localized("BUY_ITEM"), price), Panel_Alert.ButtonType.YES_NO, delegate(Panel_Alert alert, int result)
		{
			if (result == (int)Panel_Alert.RetValue.YES)
			{
				showLoadingAlert();
				// The last argument is 1 only for the Event price type.
				SendBuyItemRequest(resItem.id, 0, null, null, null, -1, priceType == ResourceItem.PriceType.Event ? 1 : 0);
			}
		});
	}

	public void BuyEventItem(ResourceItem resItem)
	{
		// With no event info, both helpers fall back to the regular price and type, so the request
		// goes out as a normal purchase.
		Buy(resItem, GetItemPrice(resItem, 0, true), GetItemPriceType(resItem, 0, true));
	}

	public void MoveToPosition(int menuIdx, int tabIdx)
	{
		shopTabManager.OnClick(menuIdx, true);
	}

	public void OnBuy()
	{
		ResourceItem item = ResourceManager.Get().getItemByID(_currentItemID);
		if (item == null)
			return;

		// CASH items take the real-money path before the skin and regular checks are reached.
		if (item.type == ResourceItem.Type.CASH)
		{
			BuyItem(item.id);
			return;
		}

		// a skin the player owns is put on instead of bought again
		if (ResourceItem.Type.IsSkin(item.type) && GameManager.Get().myPlayer.hasValidItem(item.id))
		{
			UseItem useItem = new UseItem();
			useItem.dataID = item.id;

			showLoadingAlert();
			ClientManager.SendPacket(Packet.Type.UseItem, useItem);
			return;
		}

		// Everything else is bought at the regular index-0 price, after the balance check and the
		// confirmation in Buy.
		Buy(item, GetItemPrice(item, 0, false), GetItemPriceType(item, 0, false));
	}

	public void OnBuyEventItem()
	{
		ResourceItem item = ResourceManager.Get().getItemByID(_currentItemID);
		if (item == null)
			return;

		BuyEventItem(item);
	}

	private void BuyByID(int itemID)
	{
		// Storing the id first means later actions such as OnTakeOff or OnExplanation act on the
		// same item.
		SetCurrentItem(itemID);
		OnBuy();
	}

	public void OnClickExpUpgrade()
	{
		BuyByID(Constants.ItemID.UPGRADE_EXP);
	}

	public void OnClickMineralUpgrade()
	{
		BuyByID(Constants.ItemID.UPGRADE_GOLD);
	}

	public void OnClickCriticalUpgrade()
	{
		BuyByID(Constants.ItemID.UPGRADE_CRITICAL);
	}

	public void OnClickMacroSlotUpgrade()
	{
		BuyByID(Constants.ItemID.UPGRADE_CHATTING_MACRO_SLOT);
	}

	public void OnClickRecoverLadder()
	{
		BuyByID(Constants.ItemID.RECOVER_LADDER);
	}

	public void OnClickResetLadderID()
	{
		BuyByID(Constants.ItemID.RESET_LADDER_ID);
	}

	public void OnClickRename()
	{
		Panel_Alert alert = GameManager.Get().showAlert(LocalizerUtility.Localized("Rename"), Panel_Alert.ButtonType.INPUT, delegate(Panel_Alert sender, int result)
		{
			if (result != (int)Panel_Alert.RetValue.YES)
				return;

			// Any answer other than YES, an empty name, or one too long for a nickname closes
			// without sending; a valid name goes straight out in param2, with no balance check or
			// second confirmation.
			string name = ((Panel_Input_Alert)sender).text.Trim();
			if (Utility.IsNullOrEmpty(name) || Utility.IsTooLongNickname(name))
				return;

			BuyItem buyItem = new BuyItem();
			buyItem.dataID = Constants.ItemID.RENAME;
			buyItem.param2 = name;

			showLoadingAlert();
			ClientManager.SendPacket(Packet.Type.BuyItem, buyItem);
		});
	}

	public void OnClickPetRename()
	{
		// Renames the first pet in the player's pet list through the nickname panel.
		TPet pet = GameManager.Get().myPlayer.tplayer.@private.pets[0];
		petNicknameCheck.Initialize(Constants.ItemID.PET_RENAME, false, pet);
	}

	public void OnClickPetNameColor()
	{
		BuyByID(Constants.ItemID.PET_NAME_COLOR);
	}

	public void OnTakeOff()
	{
		UnequipItem unequipItem = new UnequipItem();
		// Unequips the item SetCurrentItem last chose; the reply arrives as UnequipItemResult.
		unequipItem.dataID = _currentItemID;

		showLoadingAlert();
		ClientManager.SendPacket(Packet.Type.UnequipItem, unequipItem);
	}

	public void OnExplanation()
	{
		ResourceItem item = ResourceManager.Get().getItemByID(_currentItemID);
		if (item == null)
			return;

		GameManager.Get().showAlert(item.desc, Panel_Alert.ButtonType.OKAY, null);
	}

	public void OnClickActionList()
	{
		ResourceItem item = ResourceManager.Get().getItemByID(_currentItemID);
		if (item == null)
			return;

		Popup_ShopAction popup = Singleton<PopupManager>.Get().OpenFromPrefab<Popup_ShopAction>(PopupManager.Type.Popup_ShopAction, true);
		// The popup is initialised only when the manager returns one.
		if (popup != null)
			popup.Initialize(item);
	}

	public void OnClickCashChargeClose()
	{
		Utility.SetActive(cashChargePanel, false);
	}

	public void OnClickFreeGasClose()
	{
		Utility.SetActive(freeGasPanel, false);
	}

	public void OnClickMineralChargeClose()
	{
		Utility.SetActive(mineralChargePanel, false);
	}

	public void OnClickBoxClose()
	{
		Utility.SetActive(boxOpenedPanel, false);
	}
}

using UnityEngine;
using sylefen;

public class Scene_Shop : Scene_Base
{
	private const int EXP_UPGRADE_ITEM_ID = 2001;
	private const int MINERAL_UPGRADE_ITEM_ID = 2002;
	private const int CRITICAL_UPGRADE_ITEM_ID = 2003;
	private const int MACRO_SLOT_UPGRADE_ITEM_ID = 2004;
	private const int RECOVER_LADDER_ITEM_ID = 1002;
	private const int RESET_LADDER_ID_ITEM_ID = 1011;
	private const int RENAME_ITEM_ID = 1017;
	private const int PET_RENAME_ITEM_ID = 5201;
	private const int PET_NAME_COLOR_ITEM_ID = 5202;

	private static Scene_Shop _singleton;

	public TabManager shopTabManager;
	public Panel_PetNicknameCheck petNicknameCheck;
	public Panel_Cash cashChargePanel;
	public Panel_FreeGas freeGasPanel;
	public Panel_MineralCharge mineralChargePanel;
	public Panel_BoxOpened boxOpenedPanel;

	private int _currentItemID;
	private ResourceItem _itemToBuy;

	public static Scene_Shop Get()
	{
		return _singleton;
	}

	public static bool IsItemDiscounted(ResourceItem resItem)
	{
		return resItem.salePercentage > 0f;
	}

	public static int GetItemPrice(ResourceItem resItem, int index, bool isEvent)
	{
		if (isEvent && resItem.GetEventInfo() != null)
			return resItem.GetEventInfo().price;

		if (index < resItem.priceList.Count)
			return resItem.priceList[index];

		return resItem.cashPrice > 0 ? (int)resItem.cashPrice : (int)resItem.price;
	}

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

	public override void OnDestroy()
	{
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
				if (_itemToBuy != null)
					AndroidManager.requestPurchase(Constants.ONESTORE ? _itemToBuy.onestoreItemID : _itemToBuy.googleItemID);
			}
			else if (packet.type == Packet.Type.BuyItemResult)
			{
				hideLoadingAlert();

				BuyItemResult result = Utility.GetExtensible<BuyItemResult>(packet);
				if (LMPacketResult.isSuccess(result.status))
				{
					GameManager.Get().myPlayer.tplayer = result.player;
					RefreshTopbar();
				}
				else
				{
					GameManager.Get().showAlert(result.message, Panel_Alert.ButtonType.OKAY, null);
				}
			}
		}
		else if (e.type == GameEventType.PURCHASE_COMPLETED)
		{
			if (_itemToBuy != null)
			{
				showLoadingAlert();
				SendBuyItemRequest(_itemToBuy.id, -1, null, e.args[0] as string, e.args[1] as string, -1, 0);
				_itemToBuy = null;
			}
		}
		else if (e.type == GameEventType.PURCHASE_FAILED || e.type == GameEventType.PURCHASE_CANCELLED)
		{
			_itemToBuy = null;
			hideLoadingAlert();
		}
	}

	public override void OnBack()
	{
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

		_itemToBuy = item;

		CashLimit cashLimit = new CashLimit();
		cashLimit.dataID = item.id;
		cashLimit.isGift = false;
		ClientManager.SendPacket(Packet.Type.CashLimit, cashLimit);
	}

	public void Buy(ResourceItem resItem, int price, ResourceItem.PriceType priceType)
	{
		TPlayerPrivate player = GameManager.Get().myPlayer.tplayer.@private;

		if ((priceType == ResourceItem.PriceType.Mineral && player.gameMoney < price) ||
			(priceType == ResourceItem.PriceType.Gas && player.cashMoney < price))
		{
			GameManager.Get().showAlert(LocalizerUtility.Localized("NotEnoughMoney"), Panel_Alert.ButtonType.OKAY, null);
			return;
		}

		GameManager.Get().showAlert(string.Format(LocalizerUtility.Localized("BUY_ITEM"), price), Panel_Alert.ButtonType.YES_NO, delegate(Panel_Alert alert, int result)
		{
			if (result == 1)
			{
				showLoadingAlert();
				SendBuyItemRequest(resItem.id, 0, null, null, null, -1, priceType == ResourceItem.PriceType.Event ? 1 : 0);
			}
		});
	}

	public void BuyEventItem(ResourceItem resItem)
	{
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
		SetCurrentItem(itemID);
		OnBuy();
	}

	public void OnClickExpUpgrade()
	{
		BuyByID(EXP_UPGRADE_ITEM_ID);
	}

	public void OnClickMineralUpgrade()
	{
		BuyByID(MINERAL_UPGRADE_ITEM_ID);
	}

	public void OnClickCriticalUpgrade()
	{
		BuyByID(CRITICAL_UPGRADE_ITEM_ID);
	}

	public void OnClickMacroSlotUpgrade()
	{
		BuyByID(MACRO_SLOT_UPGRADE_ITEM_ID);
	}

	public void OnClickRecoverLadder()
	{
		BuyByID(RECOVER_LADDER_ITEM_ID);
	}

	public void OnClickResetLadderID()
	{
		BuyByID(RESET_LADDER_ID_ITEM_ID);
	}

	public void OnClickRename()
	{
		Panel_Alert alert = GameManager.Get().showAlert(LocalizerUtility.Localized("Rename"), Panel_Alert.ButtonType.INPUT, delegate(Panel_Alert sender, int result)
		{
			if (result != 1)
				return;

			string name = ((Panel_Input_Alert)sender).text.Trim();
			if (Utility.IsNullOrEmpty(name) || Utility.IsTooLongNickname(name))
				return;

			BuyItem buyItem = new BuyItem();
			buyItem.dataID = RENAME_ITEM_ID;
			buyItem.param2 = name;

			showLoadingAlert();
			ClientManager.SendPacket(Packet.Type.BuyItem, buyItem);
		});
	}

	public void OnClickPetRename()
	{
		TPet pet = GameManager.Get().myPlayer.tplayer.@private.pets[0];
		petNicknameCheck.Initialize(PET_RENAME_ITEM_ID, false, pet);
	}

	public void OnClickPetNameColor()
	{
		BuyByID(PET_NAME_COLOR_ITEM_ID);
	}

	public void OnTakeOff()
	{
		UnequipItem unequipItem = new UnequipItem();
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

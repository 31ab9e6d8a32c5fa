/*
 * Buys or gifts gas items through the Android store after a server-side cash-limit check. BuyCash
 * or GiftItem records the item and sends a CashLimit packet. When the CashLimitResult comes back
 * through handleEvent, a successful check starts the store purchase. A completed purchase sends a
 * buy or gift request to the scene, and the resulting packets show alerts, refresh the cells and
 * report validation to AndroidIAPManager. These steps only work while the popup is open, because
 * its listeners are registered on open and removed on close.
 */
using UnityEngine;
using System;
using sylefen;

public class Popup_Gas : PopupBase, EventListener {
	private const string UNKNOWN_ERROR = "UnknownError";
	private const string BUYING = "Buying";
	private const string BUYRESULT = "AlertBuyItem";
	private const string GIFTRESULT = "AlertGiftItem";

	[SerializeField] private GasCell[] cells;
	[SerializeField] private Popup_GasDeliveryConfirm _gasDeliveryConfirmPanel;

	/// <summary>
	/// At most one of _itemToBuy and _itemToGift is set at a time. Each entry point clears the
	/// other, so later handlers can tell buy from gift, checking buy first.
	/// </summary>
	private ResourceItem _itemToBuy;
	private ResourceItem _itemToGift;
	public ResourceItem itemToGift {
		get { return _itemToGift; }
	}
	/// <summary>
	/// Stays -1 for a plain purchase and holds the recipient only for a gift.
	/// </summary>
	private int _giftTarget;
	public int giftTarget {
		get { return _giftTarget; }
	}
	public Scene_Base scene {
		get { return GameManager.Get().currentScene; }
	}

	/// <summary>
	/// Registers with both managers so handleEvent receives packets and purchase events.
	/// OnPopupClose must remove the same registrations.
	/// </summary>
	public override void OnPopupOpen() {
		GameManager.Get().addListener(this);
		ClientManager.Get().AddListener(this);
	}

	public override void OnPopupClose() {
		GameManager.Get().removeListener(this);
		ClientManager.Get().RemoveListener(this);
	}

	private void Start() {
		for(int i = 0; i < cells.Length; i++) {
			// Each cell receives its array index.
			cells[i].Initialize(i);
		}
	}

	public void BuyCash(int itemID) {
		ResourceItem item = ResourceManager.get().getItemByID(itemID);

		// For an unknown ID, an error is shown and the previous buy or gift state is left as it
		// was.
		if(item == null) {
			Popup_OneBtn.Show(LocalizerUtility.Localized("UnknownError"));
			return;
		}
		else {
			_itemToBuy = item;
		}

		_itemToGift = null;
		_giftTarget = -1;

		CheckCashLimit(false);
	}

	/// <summary>
	/// Reads whichever item field BuyCash or GiftItem just set, so it must be called after one of
	/// them.
	/// </summary>
	private void CheckCashLimit(bool isGift) {
		sylefen.Packet.Type packetType = (sylefen.Packet.Type)294;
		ResourceItem item = (isGift) ? _itemToGift : _itemToBuy;

		sylefen.CashLimit packet = new sylefen.CashLimit();
		packet.dataID = item.id;
		packet.isGift = isGift;

		ClientManager.SendPacket(packetType,packet);
	}

	private void RequestBuyItem() {
		// The ONESTORE flag decides whether the Google or the ONE store product ID is purchased.
		if(!Constants.ONESTORE) {
			AndroidManager.requestPurchase(_itemToBuy.googleItemID);
		}
		else {
			AndroidManager.requestPurchase(_itemToBuy.onestoreItemID);
		}
	}

	public void GiftItem(int itemID, int target) {
		ResourceItem item = ResourceManager.get().getItemByID(itemID);

		if(item == null) {
			Popup_OneBtn.Show(LocalizerUtility.Localized("InshopItemToGiftError"));
			return;
		}

		_itemToBuy = null;
		_itemToGift = item;

		_giftTarget = target;

		CheckCashLimit(true);
	}

	private void RequestGiftItem() {
		if(!Constants.ONESTORE) {
			AndroidManager.requestPurchase(_itemToGift.googleItemID);
		}
		else {
			AndroidManager.requestPurchase(_itemToGift.onestoreItemID);
		}
	}

	/// <summary>
	/// Runs only after a successful cash-limit reply and continues whichever flow is pending.
	/// </summary>
	public void OnCashLimitResult() {
		if(_itemToBuy != null) {
			RequestBuyItem();
			return;
		}

		if(_itemToGift != null) {
			RequestGiftItem();
		}
	}

	/// <summary>
	/// The first two event arguments are forwarded as strings; for a gift they become the signed
	/// data and signature.
	/// </summary>
	public void OnPurchaseComplete(GameEvent e) {
		if(_itemToBuy != null) {
			scene.SendBuyItemRequest(_itemToBuy.id, -1, null, e.args[0] as string, e.args[1] as string, -1, 0);
			GameManager.Get().TapjoyTrackPurchase(_itemToBuy);
		} else if(_itemToGift != null) {
			SendGiftItem(e.args[0] as string, e.args[1] as string, _giftTarget);
			GameManager.Get().TapjoyTrackPurchase(_itemToGift);
		}
	}

	private void SendGiftItem(string signedData, string signature, int target) {
		Popup_Loading.Show(LocalizerUtility.Localized("RequestGiftItem"));
		scene.SendGiftItem(_itemToGift.id, target, signedData, signature);
	}

	/// <summary>
	/// Packets are dispatched by type to their result handlers. A failed or cancelled purchase only
	/// closes the loading popup and keeps the pending item fields.
	/// </summary>
	public void handleEvent(GameEvent e) {
		if(e.type == GameEventType.SOCKET_GOT_PACKET) {
			sylefen.Packet packet = e.args[0] as sylefen.Packet;
			if(packet.type == (sylefen.Packet.Type)295) {
				sylefen.CashLimitResult res = Utility.GetExtensible<sylefen.CashLimitResult>(packet);
				HandleCashLimitResult(res);
			}
			else if(packet.type == (sylefen.Packet.Type)254) {
				sylefen.GiftItemResult res = Utility.GetExtensible<sylefen.GiftItemResult>(packet);
				HandleGiftItemResult(res);
			}
			else if(packet.type == (sylefen.Packet.Type)126) {
				sylefen.BuyItemResult res = Utility.GetExtensible<sylefen.BuyItemResult>(packet);
				HandleBuyItemResult(res);
			}
		}
		else if(e.type == GameEventType.PURCHASE_COMPLETED) {
			OnPurchaseComplete(e);
		}
		else if(e.type == GameEventType.PURCHASE_FAILED) {
			Singleton<PopupManager>.Get().CloseLoading();
		}
		else if(e.type == GameEventType.PURCHASE_CANCELLED) {
			Singleton<PopupManager>.Get().CloseLoading();
		}
	}

	/// <summary>
	/// On success the store purchase starts; on failure the server's message is shown and no
	/// purchase is made.
	/// </summary>
	private void HandleCashLimitResult(sylefen.CashLimitResult packet) {
		Singleton<PopupManager>.Get().CloseLoading();

		if(LMPacketResult.isSuccess(packet.status)) {
			OnCashLimitResult();
		}
		else {
			Popup_OneBtn.Show(packet.message);
		}
	}

	private void HandleGiftItemResult(sylefen.GiftItemResult packet) {
		Singleton<PopupManager>.Get().CloseLoading();

		if(LMPacketResult.isSuccess(packet.status)) {
			// While a gas event value is positive, the event value for this item is cleared and
			// every cell is refreshed to reflect it.
			if(GameManager.Get().GasEvent > 0) {
				GameManager.Get().ClearGasEventValue(packet.itemID);

				int i = 0;
				for(; i < cells.Length; i++) {
					GasCell cell = cells[i];
					cell.Refresh();
				}
			}

			Popup_OneBtn.Show(LocalizerUtility.Localized("AlertBuyItem"));

			// Except on ONE store builds, the IAP manager is told that server validation succeeded
			// or failed.
			if(!Constants.ONESTORE) {
				AndroidIAPManager.Get().ServerValidationCompleted(true);
			}
		}
		else {
			if(!Constants.ONESTORE) {
				AndroidIAPManager.Get().ServerValidationFailed();
			}

			Popup_OneBtn.Show(packet.message);
		}
	}

	private void HandleBuyItemResult(sylefen.BuyItemResult packet) {
		// Only gas items are handled here; results for other items are ignored by this popup.
		if(Constants.ItemID.IsGas(packet.itemID)) {
			Singleton<PopupManager>.Get().CloseLoading();

			if(LMPacketResult.isSuccess(packet.status)) {
				Popup_OneBtn.Show(LocalizerUtility.Localized("AlertBuyItem"));

				if(GameManager.Get().GasEvent > 0) {
					GameManager.Get().ClearGasEventValue(packet.itemID);

					int i = 0;
					for(; i < cells.Length; i++) {
						GasCell cell = cells[i];
						cell.Refresh();
					}
				}
				else {
					// This branch runs only when no gas event is active. Here the player copy and
					// topbar are updated and pending validation is completed.
					if(packet.itemID == 3203) {
						AndroidManager.ShowBannerAd(GameManager.Get().hasRemoveADItem);
					}

					if(!Constants.ONESTORE) {
						if(AndroidIAPManager.Get().isWaitingForServerValidation) {
							AndroidIAPManager.Get().ServerValidationCompleted(false);
						}
					}

					// Replaces the local player with the server's copy, then refreshes the topbar
					// if a scene is present.
					GameManager.Get().myPlayer.tplayer = packet.player;
					Scene_Base scene = GameManager.Get().currentScene;
					if(scene != null) {
						scene.RefreshTopbar();
					}
				}

				AudioController.Play(Module1.ns<string>(3850594195u));
			} else {
				if(!Constants.ONESTORE) {
					if(AndroidIAPManager.Get().isWaitingForServerValidation) {
						AndroidIAPManager.Get().ServerValidationFailed();
					}
				}

				Popup_OneBtn.Show(packet.message);
			}
		}
	}

	/// <summary>
	/// The panel's OK button calls back into BuyCash with this item.
	/// </summary>
	public void ShowGasDeliveryConfirm(int itemId){
		_gasDeliveryConfirmPanel.Init(itemId,this);
		Utility.SetActive(_gasDeliveryConfirmPanel,true);
	}
}

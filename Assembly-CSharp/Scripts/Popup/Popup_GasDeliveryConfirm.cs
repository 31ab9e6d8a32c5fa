/*
 * Confirmation panel. Init must run first; OK buys the stored item through the popup, and both
 * buttons hide the panel.
 */
using UnityEngine;

public class Popup_GasDeliveryConfirm : PopupBase {

    int _itemId;
	Popup_Gas _popupGas;

	public void Init(int itemId, Popup_Gas popup){
		_itemId = itemId;
		_popupGas = popup;
	}

	public void OnOk(){
		_popupGas.BuyCash(_itemId);
		Utility.SetActive(this,false);
	}

	public void OnCancel(){
		Utility.SetActive(this,false);
	}
}

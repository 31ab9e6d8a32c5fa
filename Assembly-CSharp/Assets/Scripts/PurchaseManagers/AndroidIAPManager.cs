#if SYLEFEN_ANDROID
using UnityEngine;
using System.Collections.Generic;
using sylefen;

public class AndroidIAPManager 
{
	private static AndroidIAPManager _singleton = new AndroidIAPManager();
	private bool _isInited;
	private bool _isWaitingForServerValidation;
	
	private static string[] _itemIDs = new string[]
	{
		"SALE_PACK_1", "SALE_PACK_2", "SALE_PACK_3",
		"GAS_30", "GAS_50",
		"WALLET_SILVER", "WALLET_GOLD", 
		"GAS_100", "STREAK_FREEZE",
		"GAS_200", "WALLET_PLATINUM",
		 "MERGE_REMOVE","CAR_BUY"
	};
	
	private int _restoreCompletedCount;
	private int _restoreFailedCount;
	private bool _isWaitingForRestore;
	private List<GooglePurchaseTemplate> _SKUsToRestore = new List<GooglePurchaseTemplate>();
	private string _waitingSKU = string.Empty;
	
	private bool _showDefaultAlert = true;
	
	public static AndroidIAPManager Get()
	{
		return _singleton;
	}
	
	public AndroidIAPManager()
	{
	}
	
	public bool isWaitingForServerValidation
	{
		get { return _isWaitingForServerValidation; }
	}
	
	public string waitingSKU
	{
		get { return _waitingSKU; }
	}

	public bool ShowDefaultAlert
	{
		get{ return _showDefaultAlert; }
	}
	
	public void Initialize()
	{
		if(_isInited)
		{
			return;
		}

		for( int i = 0; i < _itemIDs.Length; ++i )
		{
			AndroidInAppPurchaseManager.Client.AddProduct(_itemIDs[i]);
		}	

		AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
		AndroidInAppPurchaseManager.Client.Connect();
		_isInited = true;
	}
	
	public void Purchase(string SKU)
	{
		Initialize();
		AndroidInAppPurchaseManager.Client.Purchase(SKU);
	}
	
	public void Restore(bool showDefaultAlert = true)
	{
		_showDefaultAlert = showDefaultAlert;
		GameManager.Get().ShowLoadingAlert(null);
		Initialize();
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinished;
		AndroidInAppPurchaseManager.Client.RetrieveProducDetails();
	}
	
	private void OnProductPurchased(BillingResult result)
	{
		if(result.IsSuccess)
		{
			WaitForServerValidation(result.Purchase.SKU);
		
			Popup_Gas popup = Singleton<PopupManager>.Get().TryGetPopup<Popup_Gas>(PopupManager.Type.Popup_Gas);

		if(popup != null && popup.itemToGift != null)
		{
			if(Constants.ONESTORE)
			{
				GameManager.Get().AddPurchaseGiftStack(popup.itemToGift.onestoreItemID, popup.giftTarget);
			}
			else
			{
				GameManager.Get().AddPurchaseGiftStack(popup.itemToGift.googleItemID, popup.giftTarget);
			}
		}
			
			GameManager.Get().dispatchEvent(new GameEvent(GameEventType.PURCHASE_COMPLETED, result.Purchase.OriginalJson, result.Purchase.Signature));

		return;
		}
		GameManager.Get().dispatchEvent(new GameEvent(GameEventType.PURCHASE_FAILED));
	}
	
	private void OnRetrieveProductsFinished(BillingResult result)
	{
		ClearRecovery();
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinished;

		if(result.IsSuccess)
		{
			bool hasIapItem = false;
			int tryCount = 0;
			while(tryCount++ < _itemIDs.Length)
			{
				GooglePurchaseTemplate purchase = AndroidInAppPurchaseManager.Client.Inventory.GetPurchaseDetails(_itemIDs[tryCount-1]);

				if(AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(_itemIDs[tryCount-1]) && purchase != null)
				{
					hasIapItem = true;
					_SKUsToRestore.Add(purchase);
					_isWaitingForRestore = true;
				}
			}
			
			if(!hasIapItem)
			{
				if(_showDefaultAlert) GameManager.Get().showAlert(LocalizerUtility.L("tip_gas_purchase_failed_no_recent_purchase"), Panel_Alert.ButtonType.OKAY, null);
				GameManager.Get().HideLoadingAlert();
				return;
			}

			RequestRecovery();
			return;
		}

		if(_showDefaultAlert) GameManager.Get().showAlert(LocalizerUtility.L("tip_gas_purchase_failed_no_recent_purchase"), Panel_Alert.ButtonType.OKAY, null);
		GameManager.Get().HideLoadingAlert();
	}
	
	
	private bool RequestRecovery()
	{
		if(_SKUsToRestore.Count == 0)
		{
			return false;
		}
		
		GooglePurchaseTemplate purchase = _SKUsToRestore[0];
	    WaitForServerValidation(purchase.SKU);
        _SKUsToRestore.RemoveAt(0);
        GameManager.Get().dispatchEvent(new GameEvent(GameEventType.PURCHASE_COMPLETED, purchase.OriginalJson, purchase.Signature));
		return true;
	}
	
	private void ClearRecovery()
	{
		StopWaitForRecovery();
	}
	
	private void StopWaitForRecovery()
	{
		_SKUsToRestore.Clear();
		_isWaitingForRestore = false;
		_restoreCompletedCount = 0;
		_restoreFailedCount = 0;
	}
	
	private void WaitForServerValidation(string SKU)
	{
		_isWaitingForServerValidation = true;
		_waitingSKU = SKU;
	}
	
	public void ServerValidationFailed()
	{
		StopWaitForServerValidation();
		
		if(_isWaitingForRestore)
		{
			_restoreFailedCount++;
			
			if(RequestRecovery()) return;
			
			RecoveryIterationEnded();
		}
	}
	
	private void RecoveryIterationEnded()
	{
		if(_restoreFailedCount > 0)
		{
			if(_restoreCompletedCount == 0)
			{
				if(_showDefaultAlert) GameManager.Get().showAlert(	LocalizerUtility.L("modal_title_gas_purchase_failed"), Panel_Alert.ButtonType.OKAY, null);
			}
			else
			{
				if(_showDefaultAlert) GameManager.Get().showAlert(	LocalizerUtility.L("modal_title_gas_restore"), Panel_Alert.ButtonType.OKAY, null);
			}
		}
		else
		{
			if(_restoreCompletedCount == 0)
			{
				if(_showDefaultAlert) GameManager.Get().showAlert(	LocalizerUtility.L("modal_title_recovery_no_purchase"), Panel_Alert.ButtonType.OKAY, null);
			}
			else
			{
				GameManager.Get().showAlert(	LocalizerUtility.L("modal_title_recovery_purchase_found"), Panel_Alert.ButtonType.OKAY, null);
			}
		}

		GameManager.Get().HideLoadingAlert();
		StopWaitForRecovery();
	}
	
	
	private void StopWaitForServerValidation()
	{
		_isWaitingForServerValidation = false;
		_waitingSKU = string.Empty;
	}
	
	public void ServerValidationCompleted(bool isGift = false)
	{
		if(_isWaitingForServerValidation)
		{
			if(Utility.IsNullOrEmpty(_waitingSKU)) return;

			if(isGift)
			{
				GameManager.Get().ConsumePurchaseGiftStack(_waitingSKU);
			}

			AndroidInAppPurchaseManager.Client.Consume(_waitingSKU);
			StopWaitForServerValidation();
			
			if(_isWaitingForRestore)
			{
				_restoreCompletedCount++;
				
				if(RequestRecovery()) return;
				
				RecoveryIterationEnded();
			}
		}
	}
}
#endif

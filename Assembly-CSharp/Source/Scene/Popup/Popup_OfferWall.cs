/*
 * Offers free currency through four offerwall providers, one per button. Awake initializes
 * Adpopcorn, Tnk and Tapjoy with the player's ID. Outside Korea, the Tapjoy offerwall opens at
 * once if its content is ready, or else waits for OnContentReady. Tapjoy uses a fixed placement
 * name in Korea and a per-nation name elsewhere, and content is requested again after each
 * showing.
 */
using UnityEngine;
using Global;
using Common;
using sylefen;
using TapjoyUnity;

public class Popup_OfferWall : PopupBase {

  const string TAPJOY_KOREA_PLACEMENT = "Scene_Shop";
  const string TAPJOY_GLOBAL_PLACEMENT_FORMAT = "Scene_Shop_{0}";
  const string SHOP_ERROR = "ShopError";
  const string FREE_GAS = "FreeGas";
  const string APPANG = "Appang";
  const string ADPOPCORN = "AdPopcorn";
  const string TAPJOY = "Tapjoy";
  
  public string globalPlacement {
    get { 
      // A nation short name of "XX" gives "Scene_Shop_XX".
      return string.Format(TAPJOY_GLOBAL_PLACEMENT_FORMAT, GlobalUtility.ShortName(GlobalManager.Get().nation));
    }
  }

  private bool _isWaitingForTapjoyOfferwall;
  private TJPlacement _placement;
  bool _offerwallReady;

  private TJPlacement _directPlayPlacement;
  bool _directPlayReady;

  private void Awake() {
    InitAdpopcorn();
    InitTnk();
    InitTapjoy();
    // In Korea nothing opens until a button is pressed.
    if (GlobalManager.Get().nation != Global.Nations.KOREA) {
      if (_offerwallReady)
        OnTapjoyOfferwall();
      else
        _isWaitingForTapjoyOfferwall = true;
    }
  }

  public void OnApplicationFocus(bool focus)
  {
    if (!focus)
      IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.endSession();
    else
      IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startSession();
  }

  void InitAdpopcorn()
  {
    IgaworksUnityAOS.IgaworksUnityPluginAOS.InitPlugin();
    IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startApplication();
    var playerId = GameManager.Get().myPlayer.id;
    IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.setUserId(playerId.ToString());
    IgaworksUnityAOS.IgaworksUnityPluginAOS.Common.startSession();
  }

  void InitTnk() {
    TnkAd.Plugin.Instance.initInstance();
    TnkAd.Plugin.Instance.setUserName(GameManager.Get().myPlayer.id.ToString());
  }

  void InitTapjoy() {
    TJPlacement.OnContentReady += OnContentReady;

    Tapjoy.OnConnectSuccess += OnTapjoyConnectSuccess;
    // When already connected, the user ID is set now; otherwise OnTapjoyConnectSuccess sets it
    // after Connect succeeds.
    if (Tapjoy.IsConnected)
      SetTapjoyID();
    else
      Tapjoy.Connect();

    if (GlobalManager.Get().nation == Nations.KOREA)
      _placement = TJPlacement.CreatePlacement(TAPJOY_KOREA_PLACEMENT);
    else
      _placement = TJPlacement.CreatePlacement(globalPlacement);

    _placement.RequestContent();
  }

  void OnTapjoyConnectSuccess() {
		SetTapjoyID();
	}

  void SetTapjoyID() {
    Tapjoy.SetUserID(GameManager.Get().myPlayer.id.ToString());
  }

	public void OnContentReady(TJPlacement placement)
	{
    var name = placement.GetName();
    // Only this popup's own placement counts. If Awake was waiting, the loading alert is hidden,
    // the offerwall is shown, and then the wait flag is cleared.
    if (name.Equals(TAPJOY_KOREA_PLACEMENT) || name.Equals(globalPlacement)) {
      _offerwallReady = true;
      if (_isWaitingForTapjoyOfferwall) {
        Singleton<PopupManager>.Get().HideLoadingAlert();
        OnTapjoyOfferwall();
        _isWaitingForTapjoyOfferwall = false;
      }
    }
	}

  public void OnAppangOfferwall() {
    if (AppangOfferWallManager.Get() != null)
    {
      // The Appang analytics event is logged whenever the manager exists, even if it is not
      // initialized and nothing opens.
      if (AppangOfferWallManager.Get().initialized)
      {
        AppangOfferWallManager.Get().OpenOfferWall();
      }
      if (GoogleAnalytics.instance != null)
        GoogleAnalytics.instance.LogEvent(FREE_GAS, APPANG);
    }
    else
    {
      Popup_OneBtn.Show(LocalizerUtility.Localized("ShopError"));
    }
  }

  public void OnAdPopcornOfferwall() {
    IgaworksUnityAOS.IgaworksUnityPluginAOS.Adpopcorn.openOfferwall();
    if (GoogleAnalytics.instance != null)
      GoogleAnalytics.instance.LogEvent(FREE_GAS, ADPOPCORN);
  }

  public void OnTapjoyOfferwall() {
    // Without ready content, an error alert is shown instead.
    if (!_offerwallReady) {
      Popup_OneBtn.Show(LocalizerUtility.Localized("ShopError"));
      return;
    }
    _placement.ShowContent();
    // Readiness is cleared and content is requested again, so the next press works only after
    // OnContentReady fires once more.
    _offerwallReady = false;
    _placement.RequestContent();
    if (GoogleAnalytics.instance != null)
      GoogleAnalytics.instance.LogEvent(FREE_GAS, TAPJOY);
  }

  public void OnTnkOfferwall() {
    TnkAd.Plugin.Instance.showAdList();
  }

  public void OnClickFreeGas1() {
    OnAppangOfferwall();
  }

  public void OnClickFreeGas2() {
    OnAdPopcornOfferwall();
  }

  public void OnClickFreeGas3() {
    OnTnkOfferwall();
  }

  public void OnClickFreeGas4() {
    OnTapjoyOfferwall();
  }
}

/*
 * Bridges the game to the Android activity and to the ad, store and permission services. Static
 * methods lazily cache the Unity player's current activity in Init and forward calls to it by Java
 * method name, so Init must run before any activity call. Ads are chosen from the game's settings:
 * a TnK or Admob interstitial after a result, and an Admob banner. Purchase, invite and permission
 * results come back through instance handlers that each take one string. Those handlers store
 * partial data in fields and then dispatch game events or run stored callbacks.
 */
using UnityEngine;

using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

using UnityEngine.Advertisements;
using TnkAd;

/// <summary>
/// Keep as one persistent GameObject: Awake marks it DontDestroyOnLoad, so the instance handlers
/// below survive scene loads.
/// </summary>
public class AndroidManager : MonoBehaviour
{
    /// <summary>
    /// Member names must match the Android permission constant names exactly. PermissionToString
    /// inserts the enum name as text, so renaming a member changes the permission string that is
    /// requested.
    /// </summary>
    public enum AndroidPermission
    {
        ACCESS_COARSE_LOCATION,
        ACCESS_FINE_LOCATION,
        ADD_VOICEMAIL,
        BODY_SENSORS,
        CALL_PHONE,
        CAMERA,
        GET_ACCOUNTS,
        PROCESS_OUTGOING_CALLS,
        READ_CALENDAR,
        READ_CALL_LOG,
        READ_CONTACTS,
        READ_EXTERNAL_STORAGE,
        READ_PHONE_STATE,
        READ_SMS,
        RECEIVE_MMS,
        RECEIVE_SMS,
        RECEIVE_WAP_PUSH,
        RECORD_AUDIO,
        SEND_SMS,
        USE_SIP,
        WRITE_CALENDAR,
        WRITE_CALL_LOG,
        WRITE_CONTACTS,
        WRITE_EXTERNAL_STORAGE
    }

    /// <summary>
    /// Cached current activity. It is null until Init runs, and the permission methods use it
    /// without calling Init first.
    /// </summary>
    private static AndroidJavaObject activity;
    private static string ONESTORE_APPID = Constants.ONESTORE_APPID;

    private static string ADMOB_BANNER_ID = Constants.ADMOB_BANNER_ID;
    private static string ADMOB_INTERSTITIAL_ID = Constants.ADMOB_INTERSTITIAL_ID;
    private static string ADMOB_IOS_BANNER_ID = Constants.ADMOB_IOS_BANNER_ID;

    /// <summary>
    /// Guards InitOnestore so the activity's InitOnestore is called at most once per process.
    /// </summary>
    private static bool isOnestoreInited = false;

    private static string PERMISSION_PREFIX = "android.permission.{0}";

    /// <summary>
    /// Holds only one pending permission request. A new RequestPermission overwrites both of these
    /// callbacks.
    /// </summary>
    private static Action OnRequestPermissionSuccessCallBack = null;
    private static Action OnRequestPermissionFailCallBack = null;


    private static bool showAdmobAdAfterLoaded = false;

    private static bool _inmobiReady = false;

    private static GoogleMobileAdBanner _admobBanner = null;

    public void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
        Init();
    }

    /// <summary>
    /// Safe to call repeatedly: the activity is looked up only while the cached field is null, the
    /// OneStore setup has its own flag, and InitAdmob checks whether the client is already inited.
    /// </summary>
    public static void Init()
    {
        if (activity == null)
        {
            AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            activity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        }

        if (Constants.ONESTORE)
        {
            InitOnestore(Constants.DEVELOPMENT_MODE);
        }

        InitAdmob();
    }

    public static void InitOnestore(bool isDebug)
    {
        if (Constants.ONESTORE)
        {
            if (!isOnestoreInited)
            {
                activity.Call("InitOnestore", isDebug);
                isOnestoreInited = true;
            }
        }
    }

    /// <summary>
    /// Does nothing for players owning the remove-ad item. For nation 0 the ad network follows
    /// resultAdType, and types not listed in the switch show nothing. Every other nation always
    /// gets Admob.
    /// </summary>
    public static void ShowResultAD(bool visible)
    {
        if (!GameManager.Get().hasRemoveADItem)
        {
            Utility.Log(GameData.Get().resultAdType);
            if (Global.GlobalManager.Get().nation == 0)
            {
                switch (GameData.Get().resultAdType)
                {
                    case Constants.ResultAdType.TnK_ONLY:
                        ShowTnK(visible);
                        break;

                    case Constants.ResultAdType.ADMOB_ONLY:
                        ShowAdmob(visible);
                        break;

                    case Constants.ResultAdType.ADMOB_TNK:
                        // The integer Random.Range excludes its upper bound, so this yields 0 or
                        // 1. That gives Admob and TnK roughly even odds.
                        int isAdmob = UnityEngine.Random.Range(0, 2);
                        if (isAdmob == 0)
                        {
                            ShowAdmob(visible);
                        }
                        else if (isAdmob == 1)
                        {
                            ShowTnK(visible);
                        }
                        break;
                }
            }
            else
            {
                ShowAdmob(visible);
            }
        }
    }

    /// <summary>
    /// Only showing is acted on. A false value is ignored, because an interstitial closes itself.
    /// </summary>
    private static void ShowTnK(bool visible)
    {
        if (visible)
        {
            Plugin.Instance.prepareInterstitialAdForCPC();
            Plugin.Instance.showInterstitialAd();
        }
    }

    private static void ShowShallWeAd(bool visible)
    {
        if (visible)
        {
            Init();
            activity.Call("ShowShallwe");
        }
    }

    private static void ShowInmobi(bool visible)
    {
        if (visible)
        {
            Utility.Log("Inmobi_OnInterstitialLoadedEvent :" + _inmobiReady + " at showIn...");
            if (_inmobiReady)
            {
                _inmobiReady = false;
            }
            else
            {
                ShowAdmob(visible);
            }
        }
    }

    public static void Inmobi_OnInterstitialLoadedEvent()
    {
        _inmobiReady = true;
        Utility.Log("Inmobi_OnInterstitialLoadedEvent");
    }

    public static void RequestLoadInmobl()
    {
        if (GameData.Get().resultAdType == Constants.ResultAdType.ADMOB_TNK)
        {
            return;
        }

        if (GameData.Get().resultAdType != Constants.ResultAdType.INMOBI_TNK)
        {
            return;
        }
    }

    /// <summary>
    /// Owning the remove-ad item forces the banner to hide, even when showing was requested.
    /// </summary>
    public static void ShowBannerAd(bool value)
    {
        if (GameManager.Get().hasRemoveADItem)
        {
            value = false;
        }


        ShowAdmobBanner(value);
    }

    /// <summary>
    /// Only shows or hides the banner InitAdmob created. If no banner exists yet, both branches do
    /// nothing.
    /// </summary>
    private static void ShowAdmobBanner(bool value)
    {
        string adUnitId = ADMOB_BANNER_ID;
        Init();

        if (value)
        {
            if (_admobBanner != null)
            {
                _admobBanner.Show();
            }
        }
        else
        {
            if (_admobBanner != null)
            {
                _admobBanner.Hide();
            }
        }
    }

    /// <summary>
    /// Runs only while the Admob client reports it is not inited. The banner is created once at the
    /// bottom center with the smart size. If a banner already exists, it is just set not to show
    /// automatically on load.
    /// </summary>
    public static void InitAdmob()
    {
        if (AndroidAdMob.Client.IsInited == false)
        {
            AndroidAdMob.Client.Init(ADMOB_BANNER_ID, ADMOB_INTERSTITIAL_ID);

            if (_admobBanner != null)
            {
                _admobBanner.ShowOnLoad = false;
            }
            else
            {
                _admobBanner = AndroidAdMob.Client.CreateAdBanner(TextAnchor.LowerCenter, GADBannerSize.SMART_BANNER);
            }
        }
    }

    private static void ShowAdmob(bool visible)
    {
        if (visible)
        {
            AndroidAdMob.Client.StartInterstitialAd();
        }
    }

    public static string checkCheats()
    {
        Init();
        string test = activity.Call<string>("checkCheats");
        return test;
    }

    public static void showOfferwall()
    {
        Init();
        activity.Call("showTnkOfferWall", "?playerid=" + GameManager.Get().myPlayer.id);
    }

    public static bool isAppInstalled(string appID)
    {
        Init();
        bool result = activity.Call<bool>("isAppInstalled", appID);
        return result;
    }

    public static bool postKakaoStory(string text)
    {
        Init();
        bool test = activity.Call<bool>("postKakaoStory", text);
        return test;
    }

    public static bool isPC()
    {
        Init();
        bool test = activity.Call<bool>("isPC");
        return test;
    }

    /// <summary>
    /// Normalizes a null or empty reply from the activity to string.Empty, so callers never get
    /// null.
    /// </summary>
    public static string getAdvertisingID()
    {
        Init();
        string ret = activity.Call<string>("getAdvertisingID");
        if (!string.IsNullOrEmpty(ret))
        {
            return ret;
        }
        return string.Empty;
    }

    public static void openApp(string appID)
    {
        Init();
        activity.Call("openApp", appID);
    }

    public static void nativeHandlePushToken(string pushToken)
    {
        GameManager.Get().handlePushToken(pushToken);
    }

    /// <summary>
    /// With OneStore the request goes through the activity with the OneStore app id. Otherwise it
    /// goes to AndroidIAPManager. In both cases the result arrives later through the purchase
    /// handlers below.
    /// </summary>
    public static void requestPurchase(string productID)
    {
        Utility.Log("requestPurchase : " + ONESTORE_APPID + " / " + productID);

        if (Constants.ONESTORE)
        {
            Init();
            activity.Call("requestPurchase", ONESTORE_APPID, productID);
        }
        else
        {
            AndroidIAPManager.Get().Purchase(productID);
        }
    }

    public static void confirmLastTransaction()
    {
        Init();
        activity.Call("confirmLastTransaction");
    }

    public static string GetXigncodeCookie2(string seed)
    {
        Init();
        string cookie = activity.Call<string>("GetXigncodeCookie2", seed);
        return cookie;
    }

    /// <summary>
    /// Sends nothing unless saved info exists under the XIGNCODE_USER_INFO preference and a player
    /// is loaded. The value sent is the player id and the saved info joined by a bar, for example
    /// id 42 gives "42|&lt;saved&gt;".
    /// </summary>
    public static void SetXigncodeUserInfo()
    {
        string savedInfo = PlayerPrefs.GetString("XIGNCODE_USER_INFO", null);
        MyPlayer player = GameManager.Get().myPlayer;

        if (savedInfo == null)
        {
            return;
        }

        if (player == null)
        {
            return;
        }

        string userInfo = string.Format("{0}|{1}", player.id, savedInfo);
        Init();
        activity.Call("SetXigncodeUserInfo", userInfo);
    }

    /// <summary>
    /// Static, so the id set by nativeSetProductID is shared across instances. The signed data and
    /// signature fields are per instance and are filled before completion is reported.
    /// </summary>
    public static string productId;
    private string signedData;
    private string signature;

    public void nativeSetProductID(string productId)
    {
        setProductID(productId);
    }
    private static void setProductID(string id)
    {
        productId = id;
    }

    public void nativeSetSignedData(string signedData)
    {
        this.signedData = signedData;
    }

    /// <summary>
    /// Dispatches whatever signedData holds at that moment. nativeSetSignedData must therefore
    /// arrive before this call, or the event carries null or data left from an earlier purchase.
    /// </summary>
    public void nativePurchaseCompleted(string signature)
    {
        this.signature = signature;
        GameManager.Get().dispatchEvent(new GameEvent(GameEventType.PURCHASE_COMPLETED, signedData, signature));
    }

    public void nativePurchaseCancelled(string args)
    {
        GameManager.Get().dispatchEvent(new GameEvent(GameEventType.PURCHASE_CANCELLED, null, null));
    }

    public void nativePurchaseFailed(string args)
    {
        GameManager.Get().dispatchEvent(new GameEvent(GameEventType.PURCHASE_FAILED, null, null));
    }

    /// <summary>
    /// OneStore path: the transaction id is stored in the signature field and the receipt in
    /// signedData. PurchaseComplete then dispatches both in the same event shape as
    /// nativePurchaseCompleted.
    /// </summary>
    public void OnOneStoreIAPTxid(string txid)
    {
        signature = txid;
    }

    public void OnOneStoreIAPSignedData(string receipt)
    {
        signedData = receipt;
    }

    public void PurchaseComplete(string result)
    {
        Utility.Log(result);
        GameManager.Get().dispatchEvent(new GameEvent(GameEventType.PURCHASE_COMPLETED, signedData, signature));
    }

    /// <summary>
    /// Expects two newline-separated numbers, room int first and long second. For example
    /// "12\n3456" gives FollowRoom(12, 3456, true). Missing parts or non-numeric text throw before
    /// any event is sent.
    /// </summary>
    public void nativeHandleInvitedRoom(string data)
    {
        string[] splited = data.Split('\n');

        FollowRoom followRoom = new FollowRoom(int.Parse(splited[0]), long.Parse(splited[1]), true);

        // During play or result scenes the invite is also kept on GameManager, so it can still be
        // acted on after that scene. The event is dispatched in every scene.
        if (Application.loadedLevelName.Equals(GameManager.SCENE_PLAY) || Application.loadedLevelName.Equals(GameManager.SCENE_RESULT))
        {
            GameManager.Get().savedFollowRoom = followRoom;
        }

        GameManager.Get().dispatchEvent(new GameEvent(GameEventType.FOLLOW_ROOM, followRoom, null));
    }

    public void ShowPopup(string text)
    {
        GameManager.Get().showAlert(text);
    }
    /// <summary>
    /// Quits the application when the alert's button callback runs, whatever result it reports.
    /// </summary>
    public void ShowPopupAndExit(string text)
    {
        GameManager.Get().showAlert(text, Panel_Alert.ButtonType.OKAY, delegate (Panel_Alert alert, int result)
        {
            Application.Quit();
        });
    }

    #region iOS

    public void ShowIOSNativeLog(string text)
    {
        Utility.Log(text);
    }

    #endregion

    public static void ShowUnityAds()
    {
        Init();
        activity.Call("ShowUnityAds");
    }

    public static void InitUnityAds()
    {
        Init();
        activity.Call("InitUnityAds");
    }

    public static void ShowIOSLineAD(bool value)
    {
    }
    /// <summary>
    /// Returns "" for empty input without hashing. Each byte is formatted with "x4", giving four
    /// lowercase hex digits per byte. For example 0x1F becomes "001f", so a 16-byte MD5 yields 64
    /// characters. Encoding.Default decides the input bytes.
    /// </summary>
    private static string GetMd5Hash(string input)
    {
        if (input == "") return "";

        // Create a new instance of the MD5CryptoServiceProvider object.
        MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();

        // Convert the input string to a byte array and compute the hash.
        byte[] data = md5Hasher.ComputeHash(Encoding.Default.GetBytes(input));

        // Create a new Stringbuilder to collect the bytes
        // and create a string.
        StringBuilder sBuilder = new StringBuilder();

        // Loop through each byte of the hashed data 
        // and format each one as a hexadecimal string.
        for (int i = 0; i < data.Length; i++)
        {
            sBuilder.Append(data[i].ToString("x4"));
        }

        // Return the hexadecimal string.
        return sBuilder.ToString();
    }

    /// <summary>
    /// Tries three sources in order, and each found value is returned MD5-hashed. First the secure
    /// ANDROID_ID setting, then the Secure library, then the first line of a device file. The
    /// oldBehavior flag and whether the first lookup threw decide if the library is tried.
    /// </summary>
    public static string GenerateDeviceUniqueIdentifier(bool oldBehavior)
    {
        string uniqueIdentifier = string.Empty;

        AndroidJavaClass clsUnity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject objActivity = clsUnity.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaClass clsSettings = new AndroidJavaClass("android.provider.Settings$Secure");
        string AndroidId = clsSettings.GetStatic<string>("ANDROID_ID");
        AndroidJavaObject objResolver = objActivity.Call<AndroidJavaObject>("getContentResolver");
        AndroidJavaObject objSettingsSecure = clsSettings.CallStatic<AndroidJavaObject>("getString", objResolver, AndroidId);
        bool error = false;

        try
        {
            uniqueIdentifier = objSettingsSecure.Call<string>("toString");
        }
        catch (Exception)
        {
            error = true;
        }

        if (uniqueIdentifier == null)
        {
            uniqueIdentifier = string.Empty;
        }

        // A non-empty ANDROID_ID that was read without an exception is used directly, and the
        // later sources are skipped.
        if (!error && uniqueIdentifier != string.Empty)
        {
            return GetMd5Hash(uniqueIdentifier);
        }

        // The flag flips when the first lookup threw. No error with oldBehavior true tries the
        // library, while an error with oldBehavior false also tries it. The other two cases skip
        // straight to the file.
        bool useSecureLibrary = error ? !oldBehavior : oldBehavior;

        if (useSecureLibrary)
        {
            AndroidJavaClass clsSecure = new AndroidJavaClass("org.moveontechnologies.library.security.Secure");
            string base64Type = clsSecure.GetStatic<string>("Base64Urlsafe");
            AndroidJavaObject observerObj = objActivity.Call<AndroidJavaObject>("getApplicationContext");
            uniqueIdentifier = clsSecure.CallStatic<string>("get", observerObj, base64Type);

            if (uniqueIdentifier == null)
            {
                uniqueIdentifier = string.Empty;
            }

            if (uniqueIdentifier != string.Empty)
            {
                return GetMd5Hash(uniqueIdentifier);
            }
        }

        // Default used when the file below cannot be opened or read. The exception is swallowed,
        // so this value is hashed instead.
        string str1 = "95d5cd126339ddd5";

        try
        {
            StreamReader streamReader = new StreamReader("/efs/mac/mac");
            str1 = streamReader.ReadLine();
            streamReader.Close();
        }
        catch (Exception)
        {
        }

        // Spaces are stripped before hashing, so the same value with or without spaces gives the
        // same identifier.
        uniqueIdentifier = str1.Replace(" ", string.Empty);

        return GetMd5Hash(uniqueIdentifier);
    }

    /// <summary>
    /// Like IsPermitted and RequestPermission, this calls the cached activity without Init, so it
    /// needs Awake or Init to have run first.
    /// </summary>
    public static bool ShouldShowExplanation(AndroidPermission permission)
    {
        bool isPermitted = activity.Call<bool>("shouldShowRequestPermissionRationale", PermissionToString(permission));

        return isPermitted;
    }

    public static bool IsPermitted(AndroidPermission permission)
    {
        bool isPermitted = activity.Call<bool>("checkSelfPermission", PermissionToString(permission));

        return isPermitted;
    }

    /// <summary>
    /// The Java request is sent before the callbacks are stored. The result handlers read the
    /// stored callbacks, so it relies on that reply coming back later rather than during this call.
    /// </summary>
    public static void RequestPermission(AndroidPermission permission, Action OnRequestPermissionSuccess = null, Action OnRequestPermissionFail = null)
    {
        activity.Call("requestRuntimePermission", PermissionToString(permission));
        OnRequestPermissionSuccessCallBack = OnRequestPermissionSuccess;
        OnRequestPermissionFailCallBack = OnRequestPermissionFail;
    }

    /// <summary>
    /// Formats the enum name into the prefix, for example CAMERA becomes
    /// "android.permission.CAMERA".
    /// </summary>
    private static string PermissionToString(AndroidPermission permission)
    {
        return string.Format(PERMISSION_PREFIX, permission);
    }

    /// <summary>
    /// Runs the success callback if one was given. Both callbacks are then cleared, so each request
    /// is answered once and a later reply finds nothing to run.
    /// </summary>
    public void OnRequestPermissionSuccess(string args)
    {
        if (OnRequestPermissionSuccessCallBack != null)
        {
            OnRequestPermissionSuccessCallBack();
        }

        OnRequestPermissionFailCallBack = null;
        OnRequestPermissionSuccessCallBack = null;
    }

    /// <summary>
    /// Mirror of the success handler: runs only the fail callback, then clears both.
    /// </summary>
    public void OnRequestPermissionFailed(string args)
    {
        if (OnRequestPermissionFailCallBack != null)
        {
            OnRequestPermissionFailCallBack();
        }

        OnRequestPermissionFailCallBack = null;
        OnRequestPermissionSuccessCallBack = null;
    }
}

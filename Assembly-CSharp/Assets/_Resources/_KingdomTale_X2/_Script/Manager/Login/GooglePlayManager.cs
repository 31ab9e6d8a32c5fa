/*
 * Wraps Google Play Games sign-in, profile data and achievements behind one shared instance. Login
 * first checks the Android account permission and requests it, after an explanation alert if
 * needed, then re-enters itself once it is granted and authenticates through Unity's Social API. A
 * successful sign-in starts a coroutine that polls until the email is available, and only then is
 * the stored login callback invoked with true, while a failure invokes it with false at once.
 * Initialize activates the Play Games platform, which the casts of Social.Active and
 * Social.localUser rely on, and the coroutines run on GameManager's current scene.
 */
using System;
using System.Collections;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;


public class GooglePlayManager
{
    public GooglePlayManager() {}
    private static GooglePlayManager _singleton = new GooglePlayManager();

    private string _email;
    public string email { get { return _email; } }
    public bool logined { get; set; }
    private Texture2D _profileImage;
    /// <summary>
    /// Holds the caller's callback across the permission request and the asynchronous email load;
    /// it is cleared after one call, and a new Login overwrites a pending one.
    /// </summary>
    private Action<bool> _loginCallback;


    public static GooglePlayManager Get()
    {
        return _singleton;
    }

    public void Initialize()
    {
        logined = false;
        PlayGamesPlatform.Activate();
        Utility.Log("GPGSM Initialized");
    }

    public void Login(Action<bool> callback)
    {
        _loginCallback = callback;

        // Without GET_ACCOUNTS the method returns early: on grant, OnRequestPermissionSuccess
        // calls Login again with the saved callback; on denial, the callback is dropped.
        if (!AndroidManager.IsPermitted(AndroidManager.AndroidPermission.GET_ACCOUNTS))
        {
            if (AndroidManager.ShouldShowExplanation(AndroidManager.AndroidPermission.GET_ACCOUNTS))
            {
                GameManager.Get().showAlert(LocalizerUtility.Localized("TEXT_PERMISSION_EXPLANATION"), Panel_Alert.ButtonType.OKAY, PermissionExplanationCallback);
                return;
            }

            AndroidManager.RequestPermission(AndroidManager.AndroidPermission.GET_ACCOUNTS, OnRequestPermissionSuccess, OnRequestPermissionFailed);
            return;
        }

        if (!Social.localUser.authenticated)
        {
            Social.localUser.Authenticate(LoginCallback);
        }
        else
        {
            LoginCallback(true);
        }
    }

    public void PermissionExplanationCallback(Panel_Alert alert, int result)
    {
        AndroidManager.RequestPermission(AndroidManager.AndroidPermission.GET_ACCOUNTS, OnRequestPermissionSuccess, OnRequestPermissionFailed);
    }

    public void OnRequestPermissionSuccess()
    {
        Login(_loginCallback);
    }

    public void OnRequestPermissionFailed()
    {
        Scene_Login.Get().hideLoadingAlert();
        // Denial clears the callback without invoking it, so the caller sees only the loading
        // alert being hidden.
        _loginCallback = null;
    }

    public void LoginCallback(bool result)
    {
        // On success the callback is deferred to LoadEmail; on failure it fires at once with false
        // and an error is posted.
        logined = result;
        if (logined)
            GetUserEmail();
        else
        {
            if (_loginCallback != null)
                _loginCallback(logined);

            _loginCallback = null;

            ExceptionHandler.Get().PostError("Google PlayGames Login Failed");
        }

        Utility.Log("Login Result: " + logined);
    }

    private IEnumerator LoadEmail()
    {
        // Polls once a second with no time limit, so if the email never appears the callback never
        // fires.
        while (Utility.IsNullOrEmpty(((PlayGamesLocalUser)Social.localUser).Email))
        {
            yield return new WaitForSeconds(1);
        }
        _email = ((PlayGamesLocalUser)Social.localUser).Email;

        if (_loginCallback != null)
            _loginCallback(true);

        _loginCallback = null;
    }


    public void LogoutGPGS()
    {
        if (Social.localUser.authenticated == true)
        {
            ((PlayGamesPlatform) Social.Active).SignOut();
            logined = false;
            Utility.Log("Google Play Logout");
        }
    }

    public void GetProfileImage(Action<Texture2D> profileCallback)
    {
        Utility.Log("Loading Image...");

        if (Social.localUser.authenticated)
        {
            // The texture is cached after the first load, so later calls answer synchronously, and
            // unauthenticated users get null.
            if (_profileImage == null)
            {
                GameManager.Get().currentScene.StartCoroutine(LoadProfileImage(profileCallback));
            }
            else
            {
                Utility.Log("Prev Profile image response: ");
                profileCallback(_profileImage);
            }
        }
        else
        {
            profileCallback(null);
        }
    }

    private IEnumerator LoadProfileImage(Action<Texture2D> profileCallback)
    {
        while (true)
        {
            _profileImage = ((PlayGamesLocalUser)Social.localUser).image;
            if (_profileImage != null)
                break;

            Utility.Log("Loading Profile image...");

            // Waits for LoadImage to finish, then the loop re-reads image and repeats until it is
            // non-null.
            yield return GameManager.Get().currentScene.StartCoroutine(((PlayGamesLocalUser) Social.localUser).LoadImage());

            Utility.Log("Profile image response: ");
        }

        profileCallback(_profileImage);
    }

    public string GetName()
    {
        if (Social.localUser.authenticated)
        {
            return Social.localUser.userName;
        }
        return null;
    }

    public void ShowAchievements()
    {
        Social.ShowAchievementsUI();
    }

    public void SetAchievement(string id, bool value)
    {
        // Achievements are all-or-nothing: true reports 100 percent and false reports 0, and the
        // outcome is only logged.
        Social.ReportProgress(id, value ? 100 : 0, (success) => {
            Utility.Log(String.Format("{0} : {1} {2}", id, value, success));
        });
    }

    public string GetID()
    {
        if (Social.localUser.authenticated)
        {
            return PlayGamesPlatform.Instance.GetUserId();
        }
        return null;
    }

    public string GetAccessToken()
    {
        if (Social.localUser.authenticated)
        {
            return ((PlayGamesLocalUser) Social.localUser).accessToken;
        }
        return null;
    } 

    private void GetUserEmail()
    {
        // When not authenticated nothing starts, so a pending _loginCallback is left uncalled.
        if (Social.localUser.authenticated == true)
        {
            GameManager.Get().currentScene.StartCoroutine(LoadEmail());
        }
    }
}

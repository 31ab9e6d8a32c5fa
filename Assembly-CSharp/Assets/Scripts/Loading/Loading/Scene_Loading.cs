/*
 * Runs the asset-bundle loading scene. Unless GameManager reports the scene init as loaded and
 * AwesomeSceneManager reports a pending load, it returns to the intro scene. Otherwise it unloads
 * and reloads the bundles that AwesomeSceneManager lists, and it feeds progress into
 * Panel_Loading. On success it hands control back through OnLoadAssetsComplete. On failure it
 * shows a retry button and a message, which changes after the second failure, and OnRetry restarts
 * the same load.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene_Loading : MonoBehaviour
{
    public UnityEngine.UI.Image background;

    [SerializeField] Panel_Loading _panelLoading = null;
    public AnimatedUGUISprite animSprite;
    public TextAsset spriteData;
    public Texture2D spriteTexture;
    public LoadingChatBalloon chatBalloon;

    bool _loadingErrorAgain = false;
    public GameObject retryButton;

    int _beforeProgressValue;
    readonly int[] loadingTerms;

    void Awake()
    {
        if (!GameManager.Get().isSceneInitLoaded)
        {
            SceneManager.LoadScene("00_Intro");
            return;
        }

        // -1 is Unity's SleepTimeout.NeverSleep, which keeps the screen on while loading.
        Screen.sleepTimeout = -1;
    }

    void Start()
    {
        AndroidManager.ShowBannerAd(false);

        if (AwesomeSceneManager.Get() == null)
        {
            SceneManager.LoadScene("00_Intro");
            return;
        }

        if (!AwesomeSceneManager.Get().isLoading)
        {
            SceneManager.LoadScene("00_Intro");
            return;
        }

        background.color = new Color(1f, 1f, 1f, 0.9f);

        animSprite.Show(spriteData, spriteTexture, "ingame_particle_running");

        // Unloads the bundles in this list before StartLoad requests them again.
        AssetBundleManager.get().UnloadAll(AwesomeSceneManager.Get().listAssetBundles, false, false);
        StartLoad(AwesomeSceneManager.Get().listAssetBundles);
    }

    void StartLoad(System.Collections.Generic.List<string> assets)
    {
        _panelLoading.SetStatusText(LocalizerUtility.L("Loading"), true);
        chatBalloon.Show(LocalizerUtility.L("Switch_characters_for_besting_game"));

        AssetBundleManager.get().LoadAssets(this, new AssetBundleManager.ProgressCallback(Load_OnProgress),
            new AssetBundleManager.Callback(Load_OnFinish), assets);
    }

    void Load_OnProgress(float v)
    {
        _panelLoading.SetPercent(v);
    }

    void Load_OnFinish(bool success)
    {
        Global.GlobalManager.Get().loadGlobalAssetOnly = false;
        // The dots stop on both outcomes, and a failure then sets a plain status text without
        // dots.
        _panelLoading.SetAutoTextDot(false);

        if (success)
        {
            if (AwesomeSceneManager.Get() != null && AwesomeSceneManager.Get().isLoading)
            {
                AwesomeSceneManager.Get().OnLoadAssetsComplete();                
            }
        }
        else
        {
            retryButton.SetActive(true);
            _panelLoading.SetStatusText(LocalizerUtility.L("Something_wrong_with_network_connections."), false);

            // The first failure asks the user to try again and sets the flag. Every later failure,
            // including failures after retries, asks for a restart instead.
            if (_loadingErrorAgain)
            {
                chatBalloon.Show(LocalizerUtility.L("Please_restart_application."));
            }
            else
            {
                chatBalloon.Show(LocalizerUtility.L("Please_try_again."));
                _loadingErrorAgain = true;
            }
        }
    }

    /// <summary>
    /// Retries only while AwesomeSceneManager still exists and reports a load in progress.
    /// </summary>
    public void OnRetry()
    {
        if (AwesomeSceneManager.Get() != null)
        {
            if (AwesomeSceneManager.Get().isLoading)
            {
                StartLoad(AwesomeSceneManager.Get().listAssetBundles);
            }
        }
    }

    void OnGUI()
    {
        // Development builds draw a top-left button that deletes all PlayerPrefs.
        if (Constants.DEVELOPMENT_MODE)
        {
            if (GUI.Button(new Rect(0, 0, 150, 50), "Reset Player Pref"))
            {
                PlayerPrefs.DeleteAll();
            }
        }
    }
}

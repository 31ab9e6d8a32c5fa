/*
 * A singleton that decides whether a mode's cut scene or a scene's tutorial dialog still needs
 * showing, records that in PlayerPrefs, and shows it. Cut scenes are looked up in ResourceManager,
 * optionally confirmed through an alert, then instantiated under a parent after music settings are
 * adjusted. Tutorials exist for three scene types, and their dialog prefix, count and image come
 * from InitTutorialDialog. That method must run before ShowTutorial, or the dialog gets null
 * strings and a zero count.
 */
using UnityEngine;
using System.Xml;

public class TutorialManager
{
    /// <summary>
    /// Created eagerly when the type is first used; Get always returns this one instance.
    /// </summary>
    private static TutorialManager _singleton = new TutorialManager();

    private const string DID_SHOW_CUTSCENE = "did_show_cutscene";
    private const string MODE_KEY_PREFIX = "Mode_{0}";

    private const string DID_SHOW_TUTORIAL = "did_show_tutorial";

    private const string STR_PREFIX = "Prefix";
    private const string STR_COUNT = "Count";
    private const string STR_IMAGE = "Image";

    public static TutorialManager Get()
    {
        return _singleton;
    }

    /// <summary>
    /// Set true by ShowCutSceneInner only when it overwrote the BGM settings with the FX ones, and
    /// false otherwise.
    /// </summary>
    public bool forceChangeBGMState = false;

    string _lobbyDialogPrefix;
    string _labDialogPrefix;
    string _collectionDialogPrefix;
    int _lobbyDialogCount;
    int _labDialogCount;
    int _collectionDIalogCount;
    string _lobbyDialogImage;
    string _labDialogImage;
    string _collectionDialogImage;

    public bool HaveToShowCutScene(int mode)
    {
        int didShowCutScene;

        // The key is the prefix followed by the mode number, e.g. mode 3 reads
        // "did_show_cutscene3". Any stored value other than 1, including the default 0, means the
        // cut scene is still due.
        didShowCutScene = PlayerPrefs.GetInt(DID_SHOW_CUTSCENE + mode, 0);

        return didShowCutScene == 1 ? false : true;
    }

    public bool HasCutScene(int mode)
    {
        return ResourceManager.Get().cutScenes.ContainsKey(mode);
    }

    public void ShowCutScene(GameObject parent, int mode, System.Action noCallback, bool ask = true)
    {
        ResourceCutScene res = ResourceManager.Get().GetCutSceneByMode(mode);
        if (res == null)
        {
            if (noCallback != null)
                noCallback();
            return;
        }

        Panel_Alert.Callback onOkCallback = (Panel_Alert alert, int result) =>
        {
            if(result == 1)
                ShowCutSceneInner(res, parent, mode);
            else
            {
                if(noCallback != null)
                    noCallback();
            }
        };

        // The flag is saved before the question is asked, so declining the alert still counts as
        // shown.
        PlayerPrefs.SetInt(DID_SHOW_CUTSCENE + mode, 1);

        if (ask == false)
        {
            // Skipping the alert reuses the same callback with a null alert and result 1, which
            // takes the show path.
            onOkCallback(null, 1);
        }
        else
        {
            string modeKeyText = string.Format(MODE_KEY_PREFIX, mode);
            GameManager.Get().showCustomAlert("ProductName", string.Format(LocalizerUtility.Localized("CutScene_Confirm"), LocalizerUtility.Localized(modeKeyText)), onOkCallback, Panel_Alert.ButtonType.YES_NO, LocalizerUtility.Localized("OK"), LocalizerUtility.Localized("CANCEL"), false);
        }
    }
    
    void ShowCutSceneInner(ResourceCutScene res, GameObject parent, int mode)
    {
        GameObject cutscene = Resources.Load<GameObject>("FromResourcesFolder/BG_Movie/" + res.fileName);

        if (cutscene == null)
        {
            GameManager.Get().showAlert("StringTable.xml>Failed_To_Download", Panel_Alert.ButtonType.OKAY, null);
            return;
        }

        AndroidManager.ShowBannerAd(false);

        // When the FX and BGM enabled flags differ, the current BGM settings are saved to
        // PlayerPrefs, and the BGM volume and enabled flag are replaced with the FX values.
        if(GameManager.Get().fxEnabled != GameManager.Get().bgmEnabled)
        {
            forceChangeBGMState = true;

            AudioController.StopMusic(0f);
            PlayerPrefs.SetInt("BGM_Enabled", GameManager.Get().bgmEnabled ? 1 : 0);
            PlayerPrefs.SetFloat("BGM_Volume", GameManager.Get().bgmVolume);
            PlayerPrefs.Save();

            GameManager.Get().bgmVolume = GameManager.Get().fxVolume;
            GameManager.Get().bgmEnabled = GameManager.Get().fxEnabled;
        }
        else
        {
            forceChangeBGMState = false;
        }

        AudioController.StopMusic(1f);
        parent.SetActive(true);
        PlayerPrefs.Save();
        // The cut scene prefab is instantiated as a child of parent, which was activated just
        // above.
        NGUITools.AddChild(parent, cutscene);
    }

    /// <summary>
    /// Only Scene_Lobby, Scene_Lab and Scene_Collection, or their subclasses, can be due; any other
    /// scene, or null, returns false. The key appends the runtime type, so a subclass keeps a flag
    /// separate from its base class.
    /// </summary>
    public bool HaveToShowTutorial(Scene_Base scene)
    {
        bool isShown = false;

        if ((scene as Scene_Lobby) != null)
        {
            isShown = PlayerPrefs.GetInt(DID_SHOW_TUTORIAL + scene.GetType()) == 1 ? true : false;
        }
        else if ((scene as Scene_Lab) != null)
        {
            isShown = PlayerPrefs.GetInt(DID_SHOW_TUTORIAL + scene.GetType()) == 1 ? true : false;
        }
        else if ((scene as Scene_Collection) != null)
        {
            isShown = PlayerPrefs.GetInt(DID_SHOW_TUTORIAL + scene.GetType()) == 1 ? true : false;
        }
        else
        {
            return false;
        }

        return !isShown;
    }

    /// <summary>
    /// The finished flag is written right after the dialog is started, so the tutorial is marked
    /// done whether or not the player reads it. Scenes that match none of the three types do
    /// nothing.
    /// </summary>
    public void ShowTutorial(Scene_Base scene)
    {
        if ((scene as Scene_Lobby) != null)
        {
            ShowLobbyTutorial(scene);
            SetTutorialFinished(scene);
        }
        else if ((scene as Scene_Lab) != null)
        {
            ShowLabTutorial(scene);
            SetTutorialFinished(scene);
        }
        else if ((scene as Scene_Collection) != null)
        {
            ShowCollectionTutorial(scene);
            SetTutorialFinished(scene);
        }
    }

    void SetTutorialFinished(Scene_Base scene)
    {
        PlayerPrefs.SetInt(DID_SHOW_TUTORIAL + scene.GetType(), 1);
    }

    /// <summary>
    /// Loads the NPC_Dialog prefab, adds an instance as a child of the scene's GameObject and turns
    /// its back button on.
    /// </summary>
    NPCDialog LoadNPCDialog(Scene_Base scene)
    {
        GameObject obj = Resources.Load("FromResourcesFolder/Prefabs/Tutorial/NPC_Dialog") as GameObject;
        GameObject objInstance = NGUITools.AddChild(scene.gameObject, obj);

        NPCDialog notice = objInstance.GetComponent<NPCDialog>();
        notice.SetBackBtn(true);
        return notice;
    }

    void ShowLobbyTutorial(Scene_Base scene)
    {
        NPCDialog notice =  LoadNPCDialog(scene);
        notice.SetAnchorOffsetTopOfAd();
        notice.ShowDialogClient(LocalizerUtility.Localized("Tutorial_Npc_Lobby"), _lobbyDialogPrefix, _lobbyDialogCount, _lobbyDialogImage);
    }

    void ShowLabTutorial(Scene_Base scene)
    {
        NPCDialog notice = LoadNPCDialog(scene);
        Utility.SetFrontLayerRecursively(notice.gameObject);
        notice.ShowDialogClient(LocalizerUtility.Localized("Tutorial_Npc_Library"), _labDialogPrefix, _labDialogCount, _labDialogImage);
    }

    void ShowCollectionTutorial(Scene_Base scene)
    {
        NPCDialog notice = LoadNPCDialog(scene);
        notice.ShowDialogClient(LocalizerUtility.Localized("Tutorial_Npc_Deck"), _collectionDialogPrefix, _collectionDIalogCount, _collectionDialogImage);
    }

    /// <summary>
    /// Expects Lobby, Lab and Collection children, each carrying Prefix, Count and Image
    /// attributes. Count is read with int.Parse, so non-numeric text throws.
    /// </summary>
    public void InitTutorialDialog(XmlNode n)
    {
        XmlNode node = n.SelectSingleNode("Lobby");
        XmlNode node2 = n.SelectSingleNode("Lab");
        XmlNode node3 = n.SelectSingleNode("Collection");

        _lobbyDialogPrefix = node.Attributes["Prefix"].InnerText;
        _labDialogPrefix = node2.Attributes["Prefix"].InnerText;
        _collectionDialogPrefix = node3.Attributes["Prefix"].InnerText;

        _lobbyDialogCount = int.Parse(node.Attributes["Count"].InnerText);
        _labDialogCount = int.Parse(node2.Attributes["Count"].InnerText);
        _collectionDIalogCount = int.Parse(node3.Attributes["Count"].InnerText);

        _lobbyDialogImage = node.Attributes["Image"].InnerText;
        _labDialogImage = node2.Attributes["Image"].InnerText;
        _collectionDialogImage = node3.Attributes["Image"].InnerText;
    }
}

    /*
     * Runs the settings screen. Each toggle or slider handler writes a preference into
     * GameManager's shared state and mirrors it onto its control, and the invite and
     * friend-request options also send a packet to the server. refresh() reads every preference
     * back onto the controls and resets the chat-macro cursor to slot 0, so it runs in Awake, when
     * macro editing is cancelled and after snow or high-end changes. Macro editing pages through
     * slots with lastMacroSlot and saves the slot being left through MacroManager before moving.
     * Server replies for player updates and coupon results arrive through handleEvent.
     */
    using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using sylefen;
using Global;

public class Scene_Setting : Scene_Base, EventListener
{
    const string Email = "support@studio.example";
    /// <summary>
    /// Set at the end of Awake and cleared in OnDestroy. Get() returns null before then, and also
    /// when Awake redirects to the Title scene.
    /// </summary>
    static Scene_Setting _singleton;

    [SerializeField] UISlider _bgmSlider;
    [SerializeField] UISprite _bgmMuteBtn;

    [SerializeField] UISlider _fxSlider;
    [SerializeField] UISprite _fxMuteBtn;

    public UIOnOffButton invitePushButton;
    public UIOnOffButton friendRequestButton;

    public UIOnOffButton highEndButton;
    public UIOnOffButton backgroundEffectButton;
    public UIOnOffButton hitEffectButton;
    public Camera camera;

    public UIInput[] chatMacros;
    public UIPanel chatMacroPanel;
    public UIInput chatMacroSlotName;
    public UIImageButton beforeSlotButton;
    public UIImageButton nextSlotButton;

    public UIPanel inGameUISettingPanel;

    public UIOnOffButton hidePlayerListButton;
    public UIOnOffButton hidePlayerListAnimationButton;

    public UIOnOffButton plazaEmblemShowButton;
    public UIOnOffButton plazaJoinMessageButton;
    public UIOnOffButton controllerCenterCircleButton;
    public UIOnOffButton chatWindowHistoryButton;
    public UIOnOffButton hideShadowButton;
    public GameObject couponButton;
    public GameObject storyModePanel;

    public Panel_TopBar topBar;

    public UIImageButton FAQBtn;
    public GameObject selectLanguage;
    public GameObject controllerSettingBtn;
    public Panel_ControllerSetting panel_controllerSetting;

    /// <summary>
    /// HighEnd value captured in Awake. SetHighEndOption uses it to skip the restart prompt when
    /// the mode was already on at entry. HandleHighEndOnBack uses it to detect an on-to-off change.
    /// </summary>
    bool _initHighEnd;
    /// <summary>
    /// Zero-based index of the macro slot being edited. The previous/next handlers keep it between
    /// 0 and numOfSlots - 1, and refresh() resets it to 0.
    /// </summary>
    int lastMacroSlot;

    public static Scene_Setting Get()
    {
        return _singleton;
    }

    public Scene_Setting() { }

    public override void Awake()
    {
        // When the scene opens before the game's initial load, it jumps to Title and returns
        // before base.Awake, refresh and singleton registration.
        if (!GameManager.Get().isSceneInitLoaded)
        {
            SceneManager.LoadScene("Title");
            return;
        }

        base.Awake();

        refresh();
        AndroidManager.ShowBannerAd(false);

        if (GameManager.Get().showSnow)
            ShowSnowParticle();

        // The FAQ button is shown only for the KOREA nation, and OnClickFAQ repeats the same
        // check.
        Utility.SetActive(FAQBtn, Nations.KOREA == GlobalManager.Get().nation);

        // The language selector appears only when the current nation has more than one usable
        // language.
        selectLanguage.SetActive(GlobalManager.Get().GetUsableLanguage(GlobalManager.Get().nation).Count > 1);

        Utility.SetActive(plazaEmblemShowButton, GameManager.Get().PlazaEnabled);
        Utility.SetActive(plazaJoinMessageButton, GameManager.Get().PlazaEnabled);

        // Captured after refresh so it holds the mode as it was on entering the screen, before any
        // toggle changes it.
        _initHighEnd = GameManager.Get().HighEnd;
        _singleton = this;
    }

    public override void OnDestroy()
    {
        _singleton = null;
        base.OnDestroy();
    }

    public override void OnBack()
    {
        // Runs before OnBackBase, so the high-end cleanup happens even when OnBackBase returns
        // true and the lobby load is skipped.
        HandleHighEndOnBack();

        if(OnBackBase()) return;

        AwesomeSceneManager.Get().LoadLobby(false);
    }

    void HandleHighEndOnBack()
    {
        // With high-end off, any pending restart flag is cleared, because only turning the mode on
        // sets it.
        if (!GameManager.Get().HighEnd)
            AwesomeSceneManager.Get().needToRestart = false;

        // Only an on-at-entry, off-now change unloads the assets from GetNeedToUnloadNecAssets and
        // marks bundles as not fully loaded.
        if (_initHighEnd && !GameManager.Get().HighEnd)
        {
            AssetBundleManager.get().UnloadAssets(AssetBundleManager.get().GetNeedToUnloadNecAssets(),true);
            AssetBundleManager.get().loadedAll = false;
        }
    }

    /// <summary>
    /// A nonzero slider value re-enables music. A zero value stores volume 0 but leaves the enabled
    /// flag as it was. For example, when muted, dragging to 0.5 gives enabled true and volume 0.5.
    /// </summary>
    public void ReleaseBgmSlider()
    {
        var value = _bgmSlider.value;
        if (value != 0)
        {
            GameManager.Get().bgmEnabled = true;
        }

        GameManager.Get().bgmVolume = value;
        refreshMusicUi();
    }

    /// <summary>
    /// Toggles only the enabled flag and keeps the stored volume, so unmuting brings the slider
    /// back to that volume through refreshMusicUi.
    /// </summary>
    public void OnBgmMute()
    {
        GameManager.Get().bgmEnabled = !GameManager.Get().bgmEnabled;
        refreshMusicUi();
    }

    /// <summary>
    /// Same rule as the music slider: a nonzero value re-enables effects, and zero only stores the
    /// volume.
    /// </summary>
    public void ReleaseFxSlider()
    {
        var value = _fxSlider.value;

        if (value != 0)
        {
            GameManager.Get().fxEnabled = true;
        }

        GameManager.Get().fxVolume = value;
        refreshMusicUi();
    }

    public void OnFxMute()
    {
        GameManager.Get().fxEnabled = !GameManager.Get().fxEnabled;
        refreshMusicUi();
    }

    public void OnInvitePushOn()
    {
        SetInvitePushOption(true);
    }

    public void OnInvitePushOff()
    {
        SetInvitePushOption(false);
    }

    /// <summary>
    /// The local flag is set before the packet is built, so o.enabled carries the new value in the
    /// TOGGLE_INVITE_ROOM_OPTION packet.
    /// </summary>
    void SetInvitePushOption(bool value)
    {
        GameManager.Get().inviteRoomEnabled = value;

        var packet = new Packet();
        ToggleInviteRoomOption o = new ToggleInviteRoomOption();

        invitePushButton.SetValue(value);
        packet.type = Packet.Type.TOGGLE_INVITE_ROOM_OPTION;
        o.enabled = GameManager.Get().inviteRoomEnabled;
        Utility.AppendValue(packet, o);
        ClientManager.SendPacket(packet, true);
    }

    public void OnFriendRequestAllowOn()
    {
        SetFriendRequestAllowOption(true);
    }

    public void OnFriendRequestAllowOff()
    {
        SetFriendRequestAllowOption(false);
    }

    /// <summary>
    /// Same pattern as the invite option, sending TOGGLE_ADD_FRIEND_OPTION with the new flag.
    /// </summary>
    void SetFriendRequestAllowOption(bool value)
    {
        GameManager.Get().friendRequestEnabled = value;

        var packet = new Packet();
        ToggleAddFriendOption o = new ToggleAddFriendOption();

        friendRequestButton.SetValue(value);
        packet.type = Packet.Type.TOGGLE_ADD_FRIEND_OPTION;
        o.enabled = GameManager.Get().friendRequestEnabled;
        Utility.AppendValue(packet, o);
        ClientManager.SendPacket(packet, true);
    }

    public void OnClickMacroSetting()
    {
        // Fills the inputs from the current slot before showing the panel, so it never shows stale
        // text.
        GetCurrSlotMacro();
        Utility.SetActive(chatMacroPanel, true);
    }

    public void OnClickIngameUISetting()
    {
        Utility.SetActive(inGameUISettingPanel, true);
    }

    public void OnClickFAQ()
    {
        // Korea opens a localized link. Every other nation gets a localized alert instead.
        if(GlobalManager.Get().nation == Nations.KOREA)
        {
            Application.OpenURL(LocalizerUtility.Localized("https://faq.example/settings"));
        } else
        {
            GameManager.Get().showAlert(LocalizerUtility.Localized("KR_ONLY"), Panel_Alert.ButtonType.OKAY);
        }
    }

    public void OnClickCloseStoryMode()
    {
        storyModePanel.SetActive(false);
    }

    public void OnClickKakaoStory()
    {
        // Asks for confirmation first. Only YES opens the link and logs an analytics event.
        GameManager.Get().showAlert(LocalizerUtility.Localized("KAKAOSTORY_CONFIRM"), Panel_Alert.ButtonType.YES_NO, (alert, result) =>
        {
            if(result == (int)Panel_Alert.RetValue.YES)
            {
                Application.OpenURL("KAKAO_URL");
                //アクセス解析
                GoogleAnalytics.instance.LogEvent("Inquiry", "KakaoStory");
            }
        });
    }

    public void OnClickCafe()
    {
        Application.OpenURL(LocalizerUtility.Localized("CAFE_URL"));
    }


    private string escapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }

    /// <summary>
    /// The localized body template is filled with seven values: player name, the stored twitter
    /// user name, bundle version, patchset version, device model, OS and memory size. Subject and
    /// body are escaped before being joined into the mailto link.
    /// </summary>
    public void OnClickEmail()
    {
        string subject = LocalizerUtility.Localized("MAIL_SUBJECT");
        string body = string.Format(LocalizerUtility.Localized("MAIL_BODY"),
                GameManager.Get().myPlayer.tplayer.@public.name,
                PlayerPrefs.GetString("twitter user name"),
                CurrentBundleVersion.version,
                GameManager.Get().patchsetVersion,
                SystemInfo.deviceModel,
                SystemInfo.operatingSystem,
                SystemInfo.systemMemorySize);

        Application.OpenURL("mailto:" + Email + "?subject=" + escapeURL(subject) + "&body=" + escapeURL(body));
    }

    public void OnClickToLogin()
    {
        // When hidePopup returns true, the click does nothing else.
        if(GameManager.Get().hidePopup()) return;

        GameManager.Get().showCustomAlert("DIALOG_RESET_GAME_PROGRESS", string.Empty, (alert, result) =>
        {
            // YES clears GameManager's state and closes the client connection.
            if(result == (int)Panel_Alert.RetValue.YES)
            {
                GameManager.Get().clear();
                ClientManager.Close();
            }
        },
        Panel_Alert.ButtonType.NONE);
    }

    /// <summary>
    /// One more than the private chat macro slot level, so level 2 gives 3 slots. It is 0 when the
    /// player, tplayer or private data is missing.
    /// </summary>
    public int numOfSlots
    {
        get
        {
            MyPlayer mp = GameManager.Get().myPlayer;

            int ret = 0;

            if(mp != null)
            {
                if(mp.tplayer != null)
                {
                    if(mp.tplayer.@private != null)
                    {
                        ret = mp.tplayer.@private.chatMacroSlotLevel + 1;
                    }
                }
            }

            return ret;
        }
    }

    public void OnClickSaveMacro()
    {
        SaveMacro();
        Utility.SetActive(chatMacroPanel, false);
    }

    /// <summary>
    /// Closing without saving calls refresh, which also resets lastMacroSlot to 0 and disables the
    /// previous button, so the next open starts at slot 0.
    /// </summary>
    public void OnCloseChatMacro()
    {
        refresh();
        Utility.SetActive(chatMacroPanel, false);
    }

    /// <summary>
    /// Reads exactly three inputs, so chatMacros needs at least three entries. If any entry trips
    /// the bad-word filter, an alert shows and it returns before MacroManager is called, so none of
    /// that slot is saved.
    /// </summary>
    public void SaveMacro()
    {
        string name = chatMacroSlotName.value;
        List<string> strs = new List<string>();

        for (int i = 0; i < 3; i++)
        {
            if (BadWordFilter.isFilterString(chatMacros[i].text))
            {
                GameManager.Get().showAlert(LocalizerUtility.Localized("DIALOG_FORBIDDEN_WORD"), Panel_Alert.ButtonType.OKAY);
                return;
            }
            
            strs.Add(chatMacros[i].value);
        }

        MacroManager.get().SaveMacro(lastMacroSlot, name, strs);
    }

    /// <summary>
    /// Indexes three entries, so GetMacroStrings must return at least three strings for the slot.
    /// </summary>
    public void GetCurrSlotMacro()
    {
        chatMacroSlotName.value = MacroManager.get().GetMacroName(lastMacroSlot);

        List<string> strs = MacroManager.get().GetMacroStrings(lastMacroSlot);

        for (int i = 0; i < 3; i++)
        {
            chatMacros[i].value = strs[i];
        }
    }

    public void OnClickBeforeMacroSlot()
    {
        // Saves the slot being left before moving. The previous button is disabled on reaching
        // slot 0, which keeps a later click from taking the index below 0.
        SaveMacro();
        lastMacroSlot--;

        beforeSlotButton.isEnabled = (lastMacroSlot != 0);
        nextSlotButton.isEnabled = true;

        GetCurrSlotMacro();
    }

    public void OnClickNextMacroSlot()
    {
        // On the last unlocked slot, next is disabled and nothing is saved. For example, with
        // level 2 there are 3 slots, and at slot 2 the upgrade alert appears only if GetMaxLevel
        // for ChatMacro also returns 2.
        if (lastMacroSlot == numOfSlots - 1)
        {
            nextSlotButton.isEnabled = false;

            if(lastMacroSlot == ResourceManager.get().upgradeInfoes.GetMaxLevel(ResourceUpgradeInfo.UpgradeType.ChatMacro))
                GameManager.Get().showAlert(LocalizerUtility.Localized("NEED_UPGRADE_MACRO"), Panel_Alert.ButtonType.OKAY);

            return;
        }

        // Saves before incrementing so edits on the slot being left are kept.
        SaveMacro();
        lastMacroSlot++;

        beforeSlotButton.isEnabled = true;
        nextSlotButton.isEnabled = true;

        GetCurrSlotMacro();
    }

    public void OnClickInGamePanelClose()
    {
        Utility.SetActive(inGameUISettingPanel, false);
    }

    public void OnHidePlayerListOn()
    {
        SetHidePlayerListOption(true);
    }

    public void OnHidePlayerListOff()
    {
        SetHidePlayerListOption(false);
    }

    /// <summary>
    /// This and the neighbouring setters change only GameManager and the button. Unlike invite and
    /// friend requests, they send no packet.
    /// </summary>
    void SetHidePlayerListOption(bool value)
    {
        GameManager.Get().HidePlayerListEnabled = value;
        hidePlayerListButton.SetValue(value);
    }

    public void OnHidePlayerAnimOn()
    {
        SetHidePlayerAnimOption(true);
    }

    public void OnHidePlayerAnimOff()
    {
        SetHidePlayerAnimOption(false);
    }

    void SetHidePlayerAnimOption(bool value)
    {
        GameManager.Get().HidePlayerListAnimationEnabled = value;
        hidePlayerListAnimationButton.SetValue(value);
    }

    public void OnPlazaEmblemShowOn()
    {
        SetPlazaEmblemShowOption(true);
    }

    public void OnPlazaEmblemShowOff()
    {
        SetPlazaEmblemShowOption(false);        
    }

    void SetPlazaEmblemShowOption(bool value)
    {
        GameManager.Get().PlazaEmblemShowEnabled = value;
        plazaEmblemShowButton.SetValue(value);
    }

    public void OnPlazaJoinMessageOn()
    {
        SetPlazaJoinMessageOption(true);
    }

    public void OnPlazaJoinMessageOff()
    {
        SetPlazaJoinMessageOption(false);        
    }

    void SetPlazaJoinMessageOption(bool value)
    {
        GameManager.Get().PlazaJoinMessageEnabled = value;
        plazaJoinMessageButton.SetValue(value);
    }

    public void OnControllerCenterCircleOn()
    {
        SetControllerCircleOption(true);
    }

    public void OnControllerCenterCircleOff()
    {
        SetControllerCircleOption(false);
    }

    void SetControllerCircleOption(bool value)
    {
        GameManager.Get().ControllerCenterCircleEnabled = value;
        controllerCenterCircleButton.SetValue(value);
    }

    public void OnChatHistoryMinumumOn()
    {
        SetChatHistoryMinumumOption(true);
    }

    public void OnChatHistoryMinumumOff()
    {
        SetChatHistoryMinumumOption(false);
    }

    public void OnHideShadowOn()
    {
        SetHideShadowOption(true);
    }

    public void OnHideShadowOff()
    {
        SetHideShadowOption(false);
    }

    void SetHideShadowOption(bool value)
    {
        GameManager.Get().HideShadow = value;
        hideShadowButton.SetValue(value);
    }

    void SetChatHistoryMinumumOption(bool value)
    {
        GameManager.Get().ChatWindowHistoryMinimum = value;
        chatWindowHistoryButton.SetValue(value);
    }

    public void OnClickCoupon()
    {
        Panel_Alert alert = GameManager.Get().showCustomAlert(
                "DIALOG_REGISTER_COUPONCODE_TITLE",
                LocalizerUtility.Localized("INPUT_COUPONCODE"),
                (alert_, result) =>
        {
            // Any result at or above YES counts as accepting, and the entered code is read from
            // the input alert.
            if (result >= (int)Panel_Alert.RetValue.YES)
            {
                string text = ((Panel_Input_Alert)alert_).text;
                PostClickCoupon(text);
            }
        }, 
        Panel_Alert.ButtonType.YES_NO);

        // The title is set after creation, replacing whatever showCustomAlert put there.
        alert.title = LocalizerUtility.Localized("COUPON");
    }

    /// <summary>
    /// The code is trimmed, and a blank code sends nothing. Otherwise a loading alert shows and
    /// GET_COUPON is sent. handleEvent hides that alert when COUPON_RESULT arrives.
    /// </summary>
    void PostClickCoupon(string couponText)
    {
        string tText = couponText.Trim();

        if (string.IsNullOrEmpty(tText))
        {
            return;
        }

        showLoadingAlert(LocalizerUtility.Localized("NOTICE_NEED_TO_COUPONCODE"));

        Packet p = new Packet();
        p.type = Packet.Type.GET_COUPON;

        InputCoupon q = new InputCoupon();
        q.couponID = tText;

        Utility.AppendValue(p, q);

        ClientManager.SendPacket(p, true);
    }

    public void OnClickStory1()
    {
        AndroidManager.openApp(LocalizerUtility.Localized("STORYMODE_URL_1"));
    }

    public void OnClickStory2()
    {
        AndroidManager.openApp(LocalizerUtility.Localized("STORYMODE_URL_2"));
    }

    public void OnClickStory3()
    {
    }

    public void OnSnowEffectOn()
    {
        SetSnowEffectOption(true);
    }    

    public void OnSnowEffectOff()
    {
        SetSnowEffectOption(false);
    }

    /// <summary>
    /// Turning snow on shows the particle. Turning it off hides it only if it exists. refresh then
    /// redraws every control and resets the macro slot.
    /// </summary>
    void SetSnowEffectOption(bool value)
    {
        GameManager.Get().showSnow = value;

        if (GameManager.Get().showSnow)
            ShowSnowParticle();
        else if (snowParticle != null)
            snowParticle.SetActive(false);

        refresh();
    }

    public void OnHighEndOn()
    {
        SetHighEndOption(true);
    }

    public void OnHighEndOff()
    {
        SetHighEndOption(false);
    }

    /// <summary>
    /// Turning the mode on when it was already on at entry applies at once. Otherwise it asks
    /// first, and only YES sets HighEnd, marks a restart as needed and offers the restart. The
    /// trailing refresh redraws the toggle from GameManager.HighEnd, which stays unchanged until
    /// YES.
    /// </summary>
    void SetHighEndOption(bool value)
    {
        if (value)
        {
            if (_initHighEnd)
            {
                GameManager.Get().HighEnd = true;
            }
            else
            {
                Singleton<PopupManager>.Get().ShowTwoBtnAlert(LocalizerUtility.Localized("DIALOG_HIGHLENDMODE_REASRT"), (Panel_Alert alert, int result) =>
                {
                    if (result == (int)Panel_Alert.RetValue.YES)
                    {
                        GameManager.Get().HighEnd = true;
                        AwesomeSceneManager.Get().needToRestart = true;
                        SetRestart();
                        refresh();
                        return;
                    }
                });
            }
        }
        else
        {
            GameManager.Get().HighEnd = false;
        }

        refresh();
    }

    public void OnHitEffectOn()
    {
        SetHitEffectOption(true);
    }

    public void OnHitEffectOff()
    {
        SetHitEffectOption(false);
    }

    void SetHitEffectOption(bool value)
    {
        GameManager.Get().UseHitEffect = value;
        hitEffectButton.SetValue(value);
    }

    /// <summary>
    /// YES resets asset bundle loading, clears the restart flag and loads Title. Any other answer
    /// leaves needToRestart set; HandleHighEndOnBack clears it only if HighEnd is off again.
    /// </summary>
    void SetRestart()
    {
        Singleton<PopupManager>.Get().ShowTwoBtnCustomAlert("DIALOG_HIGHLENDMODE_REASRT", 
                                                            LocalizerUtility.Localized("ASR_RESTART_AFTER_RESET_RESOURCE_CACHE"), 
                                                            LocalizerUtility.Localized("ASR_RESTART_RESET_RESOURCE_CACHE"), 
                                                            LocalizerUtility.Localized("ASR_NO_NEED_RESTART_AFTER_RESET_RESOURCE_CACHE"), 
                                                            (Panel_Alert alert, int result) =>
        {
            if (result == (int)Panel_Alert.RetValue.YES)
            {
                AssetBundleManager.get().ResetLoad(true);
                AwesomeSceneManager.Get().needToRestart = false;
                SceneManager.LoadScene("Title");
            }
        });
    }

    public void OnClickPurchaseRestoreButton()
    {
        // When the ONESTORE constant is set, only an alert is shown. Otherwise the purchase gift
        // stack is reloaded before the IAP restore starts.
        if (Constants.ONESTORE)
        {
            GameManager.Get().showAlert(LocalizerUtility.L("UNABLE_REQUEST_PURCHASE"), Panel_Alert.ButtonType.OKAY);
        }
        else
        {
            GameManager.Get().LoadPurchaseGiftStack();
            AndroidIAPManager.Get().Restore(true);
        }
    }

    /// <summary>
    /// Re-reads every preference from GameManager onto the controls. It also disables the
    /// previous-slot button and sets lastMacroSlot to 0, matching that button state.
    /// </summary>
    void refresh()
    {
        refreshMusicUi();

        highEndButton.SetValue(GameManager.Get().HighEnd);
        backgroundEffectButton.SetValue(GameManager.Get().showSnow);
        hitEffectButton.SetValue(GameManager.Get().UseHitEffect);
        hidePlayerListButton.SetValue(GameManager.Get().HidePlayerListEnabled);
        hidePlayerListAnimationButton.SetValue(GameManager.Get().HidePlayerListAnimationEnabled);
        plazaEmblemShowButton.SetValue(GameManager.Get().PlazaEmblemShowEnabled);
        plazaJoinMessageButton.SetValue(GameManager.Get().PlazaJoinMessageEnabled);
        controllerCenterCircleButton.SetValue(GameManager.Get().ControllerCenterCircleEnabled);
        chatWindowHistoryButton.SetValue(GameManager.Get().ChatWindowHistoryMinimum);
        hideShadowButton.SetValue(GameManager.Get().HideShadow);
        friendRequestButton.SetValue(GameManager.Get().friendRequestEnabled);
        invitePushButton.SetValue(GameManager.Get().inviteRoomEnabled);

        beforeSlotButton.isEnabled = false;
        lastMacroSlot = 0;
    }

    void refreshMusicUi()
    {
        // The sprite depends on the enabled flag. A disabled channel shows its slider at 0 while
        // its stored volume stays intact.
        _bgmMuteBtn.spriteName = GameManager.Get().bgmEnabled ? "but_settingVolume1" : "but_settingVolume2";
        _bgmSlider.value = GameManager.Get().bgmEnabled ? GameManager.Get().bgmVolume : 0;
        _fxMuteBtn.spriteName = GameManager.Get().fxEnabled ? "but_settingVolume01" : "but_settingVolume02";
        _fxSlider.value = GameManager.Get().fxEnabled ? GameManager.Get().fxVolume : 0;
    }

    /// <summary>
    /// UPDATE_MY_PLAYER refreshes the top bar. COUPON_RESULT hides the loading alert from
    /// PostClickCoupon and shows the server's message.
    /// </summary>
    public virtual void handleEvent(GameEvent e)
    {
        base.handleEvent(e);

        if(e.type == GameEventType.SOCKET_GOT_PACKET)
        {
            Packet p = e.args[0] as Packet;

            if(p.type == Packet.Type.UPDATE_MY_PLAYER)
            {
                RefreshTopbar();
            }
            else if(p.type == Packet.Type.COUPON_RESULT)
            {
                sylefen.InputCouponResult result = Utility.GetExtensible<sylefen.InputCouponResult>(p);

                hideLoadingAlert();
                GameManager.Get().showAlert(result.message, Panel_Alert.ButtonType.OKAY);
            }
        }
    }

    public void OnClickControllerSetting()
    {
        // The panel is activated before Init receives this scene.
        Utility.SetActive(panel_controllerSetting, true);
        panel_controllerSetting.Init(this);
    }
}

/*
 * Shows one mailbox row, either a post or a video-ad offer, and carries out the action for its
 * button. Initialize stores the post and picks one of two layouts by post type (general or
 * couple); InitializeVideoAdv sets up a third, ad-only layout. All three layouts reuse the same
 * widgets and swap atlas, visibility and sprite names, so each refresh resets what the others may
 * have changed. OnGet branches on the ad flag and then on post type: it opens a URL, opens the
 * confession panels, asks about a best-friend request, or sends a claim packet. Video ads try
 * Unity Ads, then Tapjoy, and on success send an item-use packet and refresh the parent panel.
 */
using UnityEngine;
using sylefen;
using CodeStage.AntiCheat.ObscuredTypes;
using System;

public class PostBoxCell : MonoBehaviour
{

    public UILabel content;
    public UILabel coupleContent;

    public UILabel remainTimeLabel;
    public UILabel remainTime;

    public UILabel getBtnLabel;
    
    public UISprite icon;

    public UIDragScrollView dragScrollView;

    public GameObject remainGameObj;
    public UISprite cellBackgroud;
    public UITexture coupleBackgroud;
    public UISprite iconBackground;
    public UISprite btnBackground;
    public UIImageButton imageBtn;
    public UISprite remainBackground;


    /// <summary>
    /// Null until Initialize runs; the refresh methods and OnGet check it before reading.
    /// </summary>
    sylefen.TPost _post;

    /// <summary>
    /// Used only by OnVideoAdSuccess to refresh the badge and the list, so it must be set before an
    /// ad can finish.
    /// </summary>
    Panel_PostBox _parent;

    /// <summary>
    /// Set by whichever initializer ran last; when true, OnGet ignores _post and runs the ad chain.
    /// </summary>
    bool _isVideoAdv = false;

    public TPost post {
        get { return _post; }
    }

    /// <summary>
    /// Shared by every cell, so each atlas prefab is loaded from Resources at most once while it
    /// stays non-null.
    /// </summary>
    static GameObject _NEW_UI_ASSET;
    static GameObject _COUPLE_SYSTEM_UI;
    /// <summary>
    /// Loads the prefab on first access and reuses it after that; the UIAtlas component is looked
    /// up again on every call.
    /// </summary>
    public static UIAtlas NewUIAsset
    {
        get
        {
            if (_NEW_UI_ASSET == null)
            {
                _NEW_UI_ASSET = Resources.Load(ConstLobby.NEW_UI_ATLAS, typeof(GameObject)) as GameObject;
            }
            return _NEW_UI_ASSET.GetComponent<UIAtlas>();
        }
    }

    public static UIAtlas CoupleSystemUI
    {
        get
        {
            if (_COUPLE_SYSTEM_UI == null)
            {
                _COUPLE_SYSTEM_UI = Resources.Load(ConstLobby.COUPLE_SYSTEM_UI_ATLAS, typeof(GameObject)) as GameObject;
            }
            return _COUPLE_SYSTEM_UI.GetComponent<UIAtlas>();
        }
    }



    /// <summary>
    /// _post is assigned before any refresh reads it. BestFriend posts use the general layout, and
    /// the button label is overwritten after Refresh. Resetting _isVideoAdv lets a reused cell
    /// leave ad mode.
    /// </summary>
    public void Initialize(sylefen.TPost post, Panel_PostBox parent, UIDraggablePanel2 draggablePanel)
    {
        _post = post;

        if (post.type == (int)PostType.BestFriend)
        {
            Refresh();
            getBtnLabel.text = StrDictionary.str(48120);
        }
        else if (post.type == (int)PostType.CoupleSystem || post.type == (int)PostType.CoupleAnswer)
        {
            RefreshCouplePost();
        }
        else
        {
            Refresh();
        }

        dragScrollView.scrollView = draggablePanel;
        _parent = parent;
        _isVideoAdv = false;
    }

    /// <summary>
    /// Leaves _post untouched; OnGet still ignores it because it checks _isVideoAdv first.
    /// </summary>
    public void InitializeVideoAdv(Panel_PostBox parent, UIDraggablePanel2 draggablePanel)
    {
        dragScrollView.scrollView = draggablePanel;
        _parent = parent;
        _isVideoAdv = true;
        RefreshVideoAdv();
    }

    /// <summary>
    /// With a null post it only shows an alert and leaves every widget as it was.
    /// </summary>
    void Refresh()
    {
        if (_post == null)
        {
            GameManager.Get().showAlert(StrDictionary.str(48090), Panel_Alert.ButtonType.OKAY);
            return;
        }

        SetAtlas(NewUIAsset);
        Utility.SetActive(content, true);
        Utility.SetActive(coupleContent, false);
        Utility.SetActive(cellBackgroud, true);
        content.text = _post.message.Trim();

        // Example: an untilAt of 1000 and a current time of 400 give 600, which ItemBeautyTime
        // turns into display text.
        long remainTimeLong = (long)(_post.untilAt-Utility.getTime());
        remainTime.text = string.Format("{0}", Utility.ItemBeautyTime(remainTimeLong, false));
        remainTimeLabel.text = string.Format("{0}", StrDictionary.str(50156));
        remainGameObj.SetActive(true);

        getBtnLabel.text = StrDictionary.str(45139);


        imageBtn.normalSprite = ConstLobby.BTN_NORMAL_YELLOW;
        imageBtn.hoverSprite = ConstLobby.BTN_HOVER_BLUE;
        imageBtn.pressedSprite = ConstLobby.BTN_PRESSED_YELLOW;
        imageBtn.disabledSprite = ConstLobby.BTN_HOVER_BLUE;

        // Turned off here because RefreshCouplePost turns it on and the same cell may be reused.
        coupleBackgroud.gameObject.SetActive(false);

        iconBackground.spriteName = ConstLobby.CELL_ICON_BG_YELLOW;
        btnBackground.spriteName = ConstLobby.BTN_NORMAL_YELLOW;
        remainBackground.spriteName = ConstLobby.CELL_BG_LINE;

        // W4M posts open a link in OnGet, so they get the request icon instead of the gift icon.
        if (_post.type == (int)PostType.W4M_Event || _post.type == (int)PostType.W4M_Notice)
        {
            icon.spriteName = ConstLobby.ICON_GIFT_REQUEST;
        }
        else
        {
            icon.spriteName = ConstLobby.ICON_GIFT;
        }

        // Icon offsets differ per layout. MakePixelPerfect must follow the sprite name change so
        // the size matches the new sprite.
        icon.transform.localPosition = new Vector2(5, -5);
        icon.MakePixelPerfect();
        iconBackground.transform.localPosition = new Vector2(-260, 2);
    }

    /// <summary>
    /// Used for CoupleSystem and CoupleAnswer posts. SetAtlas runs first because the sprite names
    /// below exist in the couple atlas.
    /// </summary>
    void RefreshCouplePost()
    {
        if (_post == null)
        {
            GameManager.Get().showAlert(StrDictionary.str(48090), Panel_Alert.ButtonType.OKAY);
            return;
        }

        SetAtlas(CoupleSystemUI);
        // Mirrors the visibility changes Refresh makes, swapping the plain label and background
        // for the couple ones.
        content.gameObject.SetActive(false);
        coupleContent.gameObject.SetActive(true);
        cellBackgroud.gameObject.SetActive(false);
        coupleBackgroud.gameObject.SetActive(true);
        coupleContent.text = _post.message.Trim();

        long remainTimeLong = (long) (_post.untilAt-Utility.getTime());
        remainTime.text = string.Format("{0}", Utility.ItemBeautyTime(remainTimeLong, false));
        remainTimeLabel.text = string.Format("{0}", StrDictionary.str(50156));
        remainGameObj.SetActive(true);

        getBtnLabel.text = StrDictionary.str(45156);

        imageBtn.normalSprite = ConstCoupleSystem.TEXTUREPART_BTN_NORMAL;
        imageBtn.hoverSprite = ConstCoupleSystem.TEXTUREPART_BTN_HOVER;
        imageBtn.pressedSprite = ConstCoupleSystem.TEXTUREPART_BTN_PRESS;
        imageBtn.disabledSprite = ConstCoupleSystem.TEXTUREPART_BTN_HOVER;

        iconBackground.spriteName = ConstCoupleSystem.TEXTUREPART_MAIL_BOX;
        btnBackground.spriteName = ConstCoupleSystem.TEXTUREPART_BTN_NORMAL;
        icon.spriteName = ConstCoupleSystem.TEXTUREPART_MAIL_ICON;


        icon.transform.localPosition = new Vector2(1, -3);
        icon.MakePixelPerfect();
        iconBackground.transform.localPosition = new Vector2(-260, 0);
        remainBackground.spriteName = ConstCoupleSystem.TEXTUREPART_MAIL_CONTENT;
    }

    void RefreshBestFriendPost()
    {
    }

    /// <summary>
    /// There is no post here, so there is no null check; the remaining-time group is hidden.
    /// </summary>
    void RefreshVideoAdv()
    {
        SetAtlas(NewUIAsset);
        Utility.SetActive(content, true);
        Utility.SetActive(coupleContent, false);
        Utility.SetActive(cellBackgroud, true);
        content.text = StrDictionary.str(55078);
        
        remainGameObj.SetActive(false);

        getBtnLabel.text = StrDictionary.str(50568);

        imageBtn.normalSprite = ConstLobby.BTN_NORMAL_YELLOW;
        imageBtn.hoverSprite = ConstLobby.BTN_HOVER_BLUE;
        imageBtn.pressedSprite = ConstLobby.BTN_PRESSED_YELLOW;
        imageBtn.disabledSprite = ConstLobby.BTN_HOVER_BLUE;

        coupleBackgroud.gameObject.SetActive(false);

        iconBackground.spriteName = ConstLobby.CELL_ICON_BG_YELLOW;
        btnBackground.spriteName = ConstLobby.BTN_NORMAL_YELLOW;

        icon.spriteName = ConstLobby.ICON_GIFT;

        icon.transform.localPosition = new Vector2(5, -1);
        icon.MakePixelPerfect();
        iconBackground.transform.localPosition = new Vector2(-260, 2);
    }

    /// <summary>
    /// Only these four sprites change atlas. Labels, cellBackgroud and the coupleBackgroud texture
    /// keep their own.
    /// </summary>
    void SetAtlas(UIAtlas atlas)
    {
        icon.atlas = atlas;
        btnBackground.atlas = atlas;
        iconBackground.atlas = atlas;
        remainBackground.atlas = atlas;
    }

    /// <summary>
    /// Order matters: the ad check comes first, then the null post, then the already-coupled
    /// rejection, which must come before the confession branch for CoupleSystem posts.
    /// </summary>
    public void OnGet()
    {
        if (_isVideoAdv)
        {
            ShowVideoAds();
            return;
        }            

        if (_post == null)
        {// 서버 처리 중
            GameManager.Get().showAlert(LocalizerUtility.Localized(ConstLobby.UI_MSG_POST_PROCESSING), Panel_Alert.ButtonType.OKAY);
            return;
        }

        // An invite that cannot be accepted is declined, and its post is claimed so it leaves the
        // box.
        if (_post.type == (int)PostType.CoupleSystem)
        {
            if (!Utility.IsNullOrEmpty(GameManager.Get().myPlayer.tplayer.@public.coupleName))
            {// 커플인 상태에서는 커플 초대 받을 수 없음. 커플 초대 거절
                GameManager.Get().showAlert(LocalizerUtility.Localized(ConstLobby.UI_MSG_ALREADY_COUPLE), Panel_Alert.ButtonType.OKAY);
                ClientManager.SendPacket(Packet.Type.ANSWER_CONFESSION, new AnswerConfession() { playerID = _post.fromPlayerID, accept = false });

                // The loop body runs exactly once.
                while (true)
                {
                    ClientManager.SendPacket(Packet.Type.REQUEST_GET_POST,
                        new RequestGetPost
                        {
                            postID = _post.postID
                        });

                    break;
                }
                return;
            }
        }

        // The post param is used as the URL. Only W4M_Event posts are claimed, so W4M_Notice posts
        // stay in the box.
        if (_post.type == (int)PostType.W4M_Event || _post.type == (int)PostType.W4M_Notice)
        {
            string url = _post.param;
            Application.OpenURL(url);

            if (_post.type == (int)PostType.W4M_Event)
            {
                ClientManager.SendPacket(Packet.Type.REQUEST_GET_POST,
                    new RequestGetPost
                    {
                        postID = _post.postID
                    });
            }
            return;
        }

        // CoupleSystem posts reach this point only when the player has no couple name;
        // CoupleAnswer posts always do.
        if (_post.type == (int)PostType.CoupleSystem || _post.type == (int)PostType.CoupleAnswer)
        {// 커플 초대
            // The UI panel is parented under confessionCanvas and the NGUI panel under the lobby
            // object; Init links the two and hands over the post.
            GameObject prefab = Resources.Load(ConstLobby.PREFAB_PANEL_CONFESSION, typeof(GameObject)) as GameObject;
            GameObject uiPrefab = Resources.Load(ConstLobby.PREFAB_PANEL_CONFESSION_UI, typeof(GameObject)) as GameObject;
            Scene_Lobby manager = Scene_Lobby.Get();

            Panel_Confession_UI newWindow = GameObject.Instantiate(uiPrefab).GetComponent<Panel_Confession_UI>();
            newWindow.transform.SetParent(manager.confessionCanvas.transform, false);

            Panel_Confession panel = NGUITools.AddChild(manager.gameObject, prefab).GetComponent<Panel_Confession>();
            panel.transform.localPosition = new Vector2(0f, 40f);
            panel.Init(newWindow, _post);
        }
        else if (_post.type == (int)PostType.BestFriend)
        {

            // An already registered player automatically declines and claims the post without
            // being asked.
            if (Scene_Lobby.Get().bestFriendState == Constants.BestFriendState.Registered) {
                GameManager.Get().showAlert( StrDictionary.str(0x7A887E16), Panel_Alert.ButtonType.OKAY);
                ClientManager.SendPacket(Packet.Type.ANSWER_BEST_FRIEND,
                            new AnswerBestFriend
                            {
                                playerID = _post.fromPlayerID,
                                accept = false,
                            });

                while (true)
                {
                    ClientManager.SendPacket(Packet.Type.REQUEST_GET_POST,
                        new RequestGetPost
                        {
                            postID = _post.postID
                        });

                    break;
                }
                return;
            }

   
            // In the YES_NO dialog a result of 1 means accept. Either answer claims the post, and
            // _post is read when the dialog closes.
            GameManager.Get().showCustomAlert(ConstLobby.UI_TOP_TITLE_BEST_FRIEND, 
                StrDictionary.str(5081326),
                (Panel_Alert alert, int result) => {
                {
                        
                        ClientManager.SendPacket(Packet.Type.ANSWER_BEST_FRIEND,
                            new AnswerBestFriend
                            {
                                playerID = _post.fromPlayerID,
                                accept = result == 1,
                            });

                        
                        while (true)
                        {
                            ClientManager.SendPacket(Packet.Type.REQUEST_GET_POST,
                                new RequestGetPost
                                {
                                    postID = _post.postID
                                });

                            break;
                        }

                    }
                },
                Panel_Alert.ButtonType.YES_NO, StrDictionary.str(45270), StrDictionary.str(48060), false); 
        }
        else
        {// 쪽지, 선물 확인
            ClientManager.SendPacket(Packet.Type.REQUEST_GET_POST,
                new RequestGetPost
                {
                    postID = _post.postID
                });
        }
    }

    /// <summary>
    /// Unity Ads runs first, with ShowTapjoy as its failure callback; both providers share
    /// OnVideoAdSuccess.
    /// </summary>
    void ShowVideoAds()
    {
        ShowUnityAds();
    }

    void ShowUnityAds()
    {
        UnityAdsManager.GetInstance().ShowRewardedAd(OnVideoAdSuccess, ShowTapjoy);
    }

    void ShowTapjoy()
    {
        Singleton<TapjoyVideoAdManager>.Get().ShowAd(OnVideoAdSuccess, OnVideoAdAllFailed);

    }

    void OnVideoAdSuccess()
    {
        while (true)
        {
            Packet packet = new Packet();
            packet.type = Packet.Type.USE_ITEM;
            UseItem useItem;
            // Unlike the other sends, this packet is built by hand and the UseItem payload is
            // appended before sending.
            Utility.AppendValue(packet, useItem = new UseItem { dataID = 1013 });
            ClientManager.SendPacket(packet, true);

            // DateTime.Now.Ticks is local time counted in 100-nanosecond units.
            GameManager.Get().lastVideoAdvWatchedTime = DateTime.Now.Ticks;
            GameManager.Get().videoAdvCount -= 1;

            // Requires _parent, which only the initializers set.
            _parent.RefreshBadge();
            _parent.Refresh();

            break;
        }

        GameManager.Get().showAlert(StrDictionary.str(49101), Panel_Alert.ButtonType.OKAY);
    }

    /// <summary>
    /// Reached only through Tapjoy's failure callback, after Unity Ads has already failed.
    /// </summary>
    void OnVideoAdAllFailed()
    {
        GameManager.Get().showAlert(StrDictionary.str(49102), Panel_Alert.ButtonType.OKAY);
    }
}

/*
 * Drives the lab screen, which shows the lab's level, a research or upgrade timer and the skin
 * offered after research, and sends the player's lab actions to the server. RequestLabInfo and
 * RequestLab send packets, and the replies arrive in handleEvent. There the TLab snapshot is
 * stored, resource rows for the current and next level are looked up, and the server status is
 * turned into a client State by comparing it with the state last saved in PlayerPrefs. Refresh
 * first resets the shared widgets, then runs one per-state method. One-shot flags set by button
 * handlers decide whether a successful reply plays a delayed effect or is applied at once.
 */
using sylefen;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class Scene_Lab : Scene_Base
{
    /// <summary>
    /// Prefix for the PlayerPrefs key; the player id is appended so each player keeps a separate
    /// saved state.
    /// </summary>
    private const string LAB_STATE_KEY = "lab_state";
    private const string INIT_SCENE = "Init";
    private const string LEVEL_FORMAT = "Lv.{0}";

    /// <summary>
    /// Values come from the server status cast in SetState, except RESEARCH_END and UPGRADE_END,
    /// which ConvertSStateToCState derives on the client. NONE is the value before any reply and
    /// the default when nothing is saved.
    /// </summary>
    public enum State
    {
        NONE = -1,
        DEFAULT = 1,
        RESEARCHING = 2,
        WAITING = 3,
        UPGRADING = 4,
        RESEARCH_END = 5,
        UPGRADE_END = 6,
    }

    /// <summary>
    /// Components are written as 0–255 values divided by 255, because Color takes floats in the 0–1
    /// range.
    /// </summary>
    private Color DISABLE_COLOR = new Color(67 / 255.0f, 66 / 255.0f, 66 / 255.0f);
    private Color ACTIVE_COLOR_TITLE = new Color(120 / 255.0f, 166 / 255.0f, 201 / 255.0f);
    private Color ACTIVE_COLOR_BODY = new Color(0 / 255.0f, 166 / 255.0f, 255 / 255.0f);

    [SerializeField] private Panel_TopBar topBar;

    [SerializeField] private UILabel _curLevel;
    [SerializeField] private UILabel _orgLevel;
    [SerializeField] private UIFixedChangeSprite _upgradingArrow;

    [SerializeField] private UILabel _timerLabel;
    [SerializeField] private DigitalTimer _timer;

    [SerializeField] private UISprite _qualObject;
    [SerializeField] private UILabel _qualification;
    [SerializeField] private UILabel _qualLabel;
    [SerializeField] private UISprite _check;

    [SerializeField] private GameObject _buySkin;
    [SerializeField] private UIImageButton _buySkinButton;
    [SerializeField] private UILabel _buySkinPrice;

    [SerializeField] private UISprite _statusBackground;
    [SerializeField] private UILabel _statusLabel;

    [SerializeField] private UIImageButton _leftButton;
    [SerializeField] private UIImageButton _rightButton;
    [SerializeField] private UIImageButton _researchButton;
    [SerializeField] private UILabel _researchButtonLabel;

    [SerializeField] private UISprite _skinNameBg;
    [SerializeField] private UILabel _skinName;
    [SerializeField] private GameSprite _leftSkin;
    [SerializeField] private TweenAlpha _leftSkinTweenAlpha;

    [SerializeField] private Panel_GettableSkinList _gettableSkinList;
    [SerializeField] private Panel_BuyInfSkin _buyInfSkin;

    [SerializeField] private Animator _labAnimator;

    /// <summary>
    /// Decoration sprites. SetLabDolE indexes this array with the shuffled values 0–3, so it needs
    /// at least four entries.
    /// </summary>
    [SerializeField] private GameSprite[] _labDolEs;

    /// <summary>
    /// Latest server snapshot. It stays null until the first successful reply, and Refresh draws
    /// only the title and top bar until then.
    /// </summary>
    private TLab _lab;
    private ResourceLab _resourceLab;
    /// <summary>
    /// Row for level + 1. A null value marks the maximum level (see isMaxLevel), and the per-state
    /// methods only read its prices when it is not null.
    /// </summary>
    private ResourceLab _resourceLabNext;
    /// <summary>
    /// Shuffled display order of the Dol-E sprites, built once in InitLabDolE.
    /// </summary>
    private List<int> _labDolEIdxs;

    /// <summary>
    /// Type of the last request sent. SetAnimator reads it after a successful reply to pick an
    /// animation trigger.
    /// </summary>
    private LabRequest.Type _labRequestType;

    /// <summary>
    /// Remains NONE until the first reply, and Refresh skips the per-state UI while it does.
    /// </summary>
    private State _state = State.NONE;
    /// <summary>
    /// Set by BuySkin. On a successful reply it adds a purchase-complete alert, and it is cleared
    /// on success or failure.
    /// </summary>
    private bool _isBuying = false;

    /// <summary>
    /// Set when research or a level-up is requested. RefreshResearching and RefreshUpgrading
    /// consume them to fire their animation trigger once.
    /// </summary>
    private bool _isResearchStarting = false;
    private bool _isUpgradeStarting = false;
    /// <summary>
    /// Checked before _isBuying in the reply handler. When set, the reply is applied after a timed
    /// effect instead of at once.
    /// </summary>
    private bool _isReResearching = false;
    private bool _isUpgradeImmediate = false;

    public bool isMaxLevel { get { return _resourceLabNext == null; } }

    public override void Awake()
    {
        // Opened without the init scene loaded, the scene loads Init and returns before
        // base.Awake, so none of this scene's setup runs.
        if (!GameManager.Get().isSceneInitLoaded) { SceneManager.LoadScene(INIT_SCENE); return; }

        base.Awake();

        AndroidManager.ShowBannerAd(false);
        if (GameManager.Get().showSnow) ShowSnowParticle();

        PlayBGM(Literals.AUD_LAB);
    }

    private void Start()
    {
        base.Start();

        // The Dol-E order must exist before any Refresh that reaches SetLabDolE. Here _lab is
        // still null, so this Refresh only sets the title and top bar.
        InitLabDolE();
        Refresh();

        showLoadingAlert();
        if (TutorialManager.Get().HaveToShowTutorial(this)) TutorialManager.Get().ShowTutorial(this);
        // The loading alert shown above is hidden when LAB_QUERY_ACK arrives in handleEvent.
        RequestLabInfo();
    }

    public override void OnBack()
    {
        // OnBackBase returning true means the back press was already handled, so the lobby is not
        // loaded.
        if (OnBackBase()) return;
        AwesomeSceneManager.Get().LoadLobby(false);
    }

    #region request

    /// <summary>
    /// Sends an empty query. The reply, LAB_QUERY_ACK, replaces the whole lab state without playing
    /// any animation.
    /// </summary>
    private void RequestLabInfo()
    {
        LabQueryInfo q = new LabQueryInfo();
        Packet p = new Packet();
        p.type = Packet.Type.LAB_QUERY;
        Utility.AppendValue(p, q);
        ClientManager.SendPacket(p, true);
    }
    
    /// <summary>
    /// The stored type is later read by SetAnimator. The reply comes back as LAB_REQUEST_ACK.
    /// </summary>
    public void RequestLab(LabRequest.Type type)
    {
        _labRequestType = type;

        Packet p = new Packet();
        p.type = Packet.Type.LAB_REQUEST;

        LabRequest lr = new LabRequest();
        lr.type = (int)type;

        Utility.AppendValue(p, lr);
        ClientManager.SendPacket(p, true);
    }
    #endregion

    #region response

    public override void handleEvent(GameEvent e)
    {
        base.handleEvent(e);

        switch (e.type)
        {
            case GameEventType.SOCKET_GOT_PACKET:
                {
                    Packet p = e.args[0] as Packet;

                    // Events whose first argument is not a Packet are ignored.
                    if (p == null)
                    {
                        break;
                    }

                    if (p.type == Packet.Type.LAB_QUERY_ACK)
                    {
                        hideLoadingAlert();

                        LabQueryInfoResult res = Utility.GetExtensible<LabQueryInfoResult>(p);
                        _lab = res.lab;
                        // Same lookups as HandleLevel. They must run before Refresh, which reads
                        // both rows.
                        _resourceLab = ResourceManager.get().GetLabByLevel(_lab.level);
                        _resourceLabNext = ResourceManager.get().GetLabByLevel(_lab.level + 1);
                        SetState(_lab.status);

                        Refresh();
                    }
                    else if (p.type == Packet.Type.LAB_REQUEST_ACK)
                    {
                        hideLoadingAlert();

                        LabResult result = Utility.GetExtensible<LabResult>(p);

                        // On success the flags are checked in a fixed order: re-research, then
                        // immediate upgrade, then buying, then the plain path. The two effect
                        // paths apply the new _lab only after their coroutines finish, while the
                        // other two apply it right away.
                        if (LMPacketResult.isSuccess(result.status))
                        {
                            _lab = result.lab;

                            if (_isReResearching)
                            {
                                StartReResearchEffect();
                            }
                            else if (_isUpgradeImmediate)
                            {
                                StartUpgradeImmediateEffect();
                            }
                            else if (_isBuying)
                            {
                                _isBuying = false;

                                Panel_Alert alert = GameManager.Get().showAlert(LocalizerUtility.Localized("LAB_BUY_COMPLETE"), Panel_Alert.ButtonType.OKAY, null);
                                if (alert != null) alert.SetFrontLayer();

                                HandleLabResult();
                            }
                            else
                            {
                                HandleLabResult();
                            }
                        }
                        else
                        {
                            // On failure all three reply flags are cleared, so a later success is
                            // not handled as the failed action.
                            _isReResearching = false;
                            _isUpgradeImmediate = false;
                            _isBuying = false;

                            Panel_Alert alert = GameManager.Get().showAlert(result.message, Panel_Alert.ButtonType.OKAY, null);
                            if (alert != null) alert.SetFrontLayer();
                        }
                    }
                    else if (p.type == Packet.Type.PLAYER_INFO_UPDATE)
                    {
                        // Only the top bar is redrawn here; lab state is left untouched.
                        RefreshTopbar();
                    }

                    break;
                }

            default:
                break;
        }
    }

    /// <summary>
    /// Re-reads both level rows from _lab.level, so it must run after _lab is replaced. When the
    /// next level has no row, _resourceLabNext becomes null and the screen switches to its
    /// max-level layout.
    /// </summary>
    private void HandleLevel()
    {
        _resourceLab = ResourceManager.get().GetLabByLevel(_lab.level);
        _resourceLabNext = ResourceManager.get().GetLabByLevel(_lab.level + 1);
    }

    /// <summary>
    /// Order matters: the level rows are refreshed before SetState and Refresh read them, and the
    /// animation trigger fires after the UI is redrawn.
    /// </summary>
    private void HandleLabResult()
    {
        HandleLevel();
        SetState(_lab.status);

        Refresh();
        SetAnimator();
    }

    #endregion

    /// <summary>
    /// Turns a server status into a client state using the last saved state. For example, if
    /// RESEARCHING was saved and the server now reports DEFAULT or WAITING, the result is
    /// RESEARCH_END. If UPGRADING was saved and the server reports DEFAULT, the result is
    /// UPGRADE_END. Every other combination returns the server value unchanged.
    /// </summary>
    public static State ConvertSStateToCState(State sState)
    {
        State state = GetSavedState();

        if ((sState == State.DEFAULT || sState == State.WAITING) && state == State.RESEARCHING)
        {
            sState = State.RESEARCH_END;
        }
        else if (sState == State.DEFAULT && state == State.UPGRADING)
        {
            sState = State.UPGRADE_END;
        }

        return sState;
    }

    /// <summary>
    /// Casts the int to State and converts it unless force is true. The result is always saved
    /// under the per-player key, so the next conversion compares against it.
    /// </summary>
    public void SetState(int newState, bool force = false)
    {
        _state = (State)newState;

        if (!force)
        {
            _state = ConvertSStateToCState(_state);
        }

        string key = LAB_STATE_KEY + GameManager.Get().myPlayer.tplayer.id;
        PlayerPrefs.SetInt(key, (int)_state);
    }

    /// <summary>
    /// Title and top bar are set on every call. Per-state widgets are drawn only once a snapshot
    /// and a known state exist, and RefreshCommon resets shared widgets first so each state method
    /// only overrides what differs.
    /// </summary>
    private void Refresh()
    {
        topBar.sceneNameLabel.text = LocalizerUtility.Localized("SCENE_TITLE_LABORATORY");

        RefreshTopbar();

        if (_lab == null) return;

        if (_state == State.NONE) return;

        RefreshCommon();

        switch (_state)
        {
            case State.DEFAULT:
                {
                    RefreshDefault();
                }
                break;
            case State.RESEARCHING:
                {
                    RefreshResearching();
                }
                break;
            case State.WAITING:
                {
                    RefreshWaiting();
                }
                break;
            case State.UPGRADING:
                {
                    RefreshUpgrading();
                }
                break;
            case State.RESEARCH_END:
                {
                    RefreshResearchEnd();
                }
                break;
            case State.UPGRADE_END:
                {
                    RefreshUpgradeEnd();
                }
                break;
            // NONE is caught earlier, so only a server status outside the enum reaches here, and
            // it leaves the common layout as is.
            default:
                {
                }
                break;
        }
    }

    /// <summary>
    /// Resets shared widgets to their idle look and shows the Dol-E sprites for the current level.
    /// RefreshUpgrading hides those sprites again.
    /// </summary>
    private void RefreshCommon()
    {
        _curLevel.text = string.Format(LEVEL_FORMAT, _lab.level);

        Utility.SetActive(_upgradingArrow, false);

        Utility.SetActive(_orgLevel, false);

        _qualObject.spriteName = "small_main-basement-04";
        _qualification.color = Color.white;

        _statusBackground.spriteName = "lab-basement-02";
        Utility.SetActive(_statusLabel, true);

        _buySkinButton.isEnabled = true;

        _researchButtonLabel.text = LocalizerUtility.Localized("LAB_SELECT_SKIN");

        Utility.SetActive(_leftSkin, false);

        SetLabDolE(true);
    }

    /// <summary>
    /// Idle state. Research (left) is enabled only when the snapshot's condition is met, and the
    /// instant level-up (right) is always enabled. At max level both are then disabled and
    /// relabelled.
    /// </summary>
    private void RefreshDefault()
    {
        _timerLabel.text = LocalizerUtility.Localized("LAB_READY");
        _timer.Clear();

        // SET QUALIFICATION MESSAGE
        Utility.SetActive(_qualObject, true);

        _check.spriteName = _lab.condition ? "lab-icon-check-03" : "lab-icon-checkx-02";
        _qualification.text = _lab.conditionDesc;

        _qualLabel.color = ACTIVE_COLOR_TITLE;

        _leftButton.isEnabled = _lab.condition;
        _rightButton.isEnabled = true;
        _leftButton.textLabel.color = _lab.condition ? Color.white : DISABLE_COLOR;
        _rightButton.textLabel.color = Color.white;

        _statusLabel.text = isMaxLevel ? LocalizerUtility.Localized("GENERIC_500") : LocalizerUtility.Localized("LAB_ENABLE");
        _statusLabel.color = Color.white;

        _buySkin.SetActive(false);

        Utility.SetActive(_skinNameBg, false);

        Utility.SetActive(_researchButton, true);
        _researchButton.isEnabled = true;

        if (isMaxLevel)
        {
            _leftButton.textLabel.text = LocalizerUtility.Localized("GENERIC_500");
            _leftButton.isEnabled = false;
            _leftButton.textLabel.color = DISABLE_COLOR;

            _rightButton.textLabel.text = LocalizerUtility.Localized("LAB_MAX_LEVEL");
            _rightButton.isEnabled = false;
            _rightButton.textLabel.color = DISABLE_COLOR;

            _check.spriteName = "lab-icon-on-03";
            _qualification.text = string.Empty;
        }
        else
        {
            // Both prices come from the next level's row, which is non-null in this branch.
            _leftButton.textLabel.text = string.Format(LocalizerUtility.Localized("LAB_RASEARCH"), _resourceLabNext.requiredMineral);
            _rightButton.textLabel.text = string.Format(LocalizerUtility.Localized("LAB_RESEACH_SHORTEN"), _resourceLabNext.immediateUpgradePrice);
        }
    }

    /// <summary>
    /// Research in progress. The timer runs to completeTime and then calls OnTimerEnd. The right
    /// button offers to cut the research time at the current level's price, and the left button
    /// stays disabled.
    /// </summary>
    private void RefreshResearching()
    {
        _timerLabel.text = LocalizerUtility.Localized("LAB_RESEARCHING");
        _timer.Play(_lab.completeTime, OnTimerEnd);
        Utility.SetActive(_qualObject, true);

        _statusBackground.spriteName = "lab-base-01";
        _statusLabel.text = LocalizerUtility.Localized("LAB_RASEARCHING");
        _statusLabel.color = DISABLE_COLOR;

        if (isMaxLevel)
        {
            _qualObject.spriteName = "lab-basement-02";
            _check.spriteName = "lab-icon-on-02";
            _qualification.text = string.Empty;
            _qualification.color = DISABLE_COLOR;
        }
        else
        {
            _qualObject.spriteName = "lab-base-03";
            _check.spriteName = "lab-icon-off-04";
            // Colour markup is stripped so the greyed label colour is not overridden by colours
            // embedded in the text.
            _qualification.text = Utility.RemoveColor(_lab.conditionDesc);
            _qualLabel.color = DISABLE_COLOR;
            _qualification.color = DISABLE_COLOR;
        }

        _leftButton.textLabel.color = DISABLE_COLOR;
        _rightButton.textLabel.color = Color.white;

        _rightButton.textLabel.text = string.Format(LocalizerUtility.Localized("LAB_RASEARCH_SKIP"), _resourceLab.timeReducePrice);
        _rightButton.isEnabled = true;

        if (isMaxLevel)
        {
            _leftButton.textLabel.text = LocalizerUtility.Localized("LAB_RE_REASRCH");
            _leftButton.isEnabled = false;
        }
        else
        {
            _leftButton.textLabel.text = string.Format(LocalizerUtility.Localized("LAB_RASEARCH"), _resourceLabNext.requiredMineral);
            _leftButton.isEnabled = false;
        }

        Utility.SetActive(_researchButton, true);
        _researchButton.enabled = false;

        _researchButtonLabel.text = LocalizerUtility.Localized("LAB_CANCEL");

        Utility.SetActive(_skinNameBg, false);

        _buySkin.SetActive(false);

        // Consumes the flag set by OnClickResearch, so the RESEARCH trigger fires only on the
        // first redraw after starting research.
        if (_isResearchStarting)
        {
            _isResearchStarting = false;
            _labAnimator.SetTrigger("RESEARCH");
        }
    }

    /// <summary>
    /// Research finished and a skin is on offer. This screen shows the item from _lab.itemID with
    /// its price, and the research button becomes a paid re-research.
    /// </summary>
    private void RefreshWaiting()
    {
        ResourceItem item = ResourceManager.get().getItemByID(_lab.itemID);
        ResourceUnit unit;

        _timerLabel.text = LocalizerUtility.Localized("LAB_TEST_COMPLETE");
        _timer.Play(_lab.completeTime, OnTimerEnd);

        _qualLabel.color = ACTIVE_COLOR_TITLE;

        if (isMaxLevel)
        {
            _check.spriteName = "lab-icon-on-03";
            _qualification.text = string.Empty;
        }
        else
        {
            _check.spriteName = _lab.condition ? "lab-icon-check-03" : "lab-icon-checkx-02";
            _qualification.text = _lab.conditionDesc;
        }

        _leftButton.textLabel.color = _lab.condition ? Color.white : DISABLE_COLOR;
        _rightButton.textLabel.color = Color.white;

        // When there is no next level the price shows as 0. The max-level branch below then
        // replaces the text anyway.
        _rightButton.textLabel.text = string.Format(LocalizerUtility.Localized("LAB_LEVEL_UP_IMMEDIATE"), _resourceLabNext == null ? 0 : _resourceLabNext.immediateUpgradePrice);
        _leftButton.isEnabled = _lab.condition;
        _rightButton.isEnabled = true;

        Utility.SetActive(_statusLabel, false);
        _buySkin.SetActive(true);

        // The discount is a fraction. For example, labPrice 1000 with discount 0.2 gives
        // RoundToInt(800) = 800, and the label shows 20 as the percent.
        if (item != null)
        {
            // Price here because it's not item.price
            _buySkinPrice.text = string.Format(LocalizerUtility.Localized("LAB_BUY_SKIN"), Utility.RemoveColor(item.labTierName),
                Mathf.RoundToInt(item.labPrice * (1 - _lab.discount)),
                (int)(_lab.discount * 100));
        }

        if (isMaxLevel)
        {
            _leftButton.textLabel.text = LocalizerUtility.Localized("GENERIC_500");
            _leftButton.isEnabled = false;
            _leftButton.textLabel.color = DISABLE_COLOR;

            _rightButton.textLabel.text = LocalizerUtility.Localized("LAB_RE_REASRCH");
            _rightButton.isEnabled = false;
            _rightButton.textLabel.color = DISABLE_COLOR;
        }
        else
        {
            _leftButton.textLabel.text = string.Format(LocalizerUtility.Localized("LAB_RASEARCH"), _resourceLabNext.requiredMineral);
        }

        Utility.SetActive(_researchButton, true);
        _researchButton.isEnabled = true;

        // skinName
        if (item != null)
        {
            _skinName.text = item.name;
            unit = ResourceManager.get().getUnitByID(item.unitID);

            if (unit != null)
            {
                _leftSkin.resourceSprite = unit.sprite;
                Utility.SetActive(_leftSkin, true);
                Utility.SetActive(_skinNameBg, true);

                // Uses the ENABLE action when the unit's sprite has one, and otherwise falls back
                // to FIXED.
                if (_leftSkin.HasAction(SpriteAction.ENABLE))
                    _leftSkin.actionName = SpriteAction.ENABLE;
                else
                    _leftSkin.actionName = SpriteAction.FIXED;

                // Human skins are drawn at double scale and all other item types at normal scale.
                if (item.type == ResourceItem.Type.HUMAN_SKIN)
                    _leftSkin.SetFixedScale(true, new Vector2(2, 2));
                else
                    _leftSkin.SetFixedScale(true, new Vector2(1, 1));
            }
        }

        _researchButtonLabel.text = string.Format(LocalizerUtility.Localized("LAB_RE_RESEARCH"), _lab.reresearchPrice);
    }

    /// <summary>
    /// Level-up in progress. The current-level label shows level + 1, with an arrow and the old
    /// level beside it. The timer runs to completeTime, and every action button and the Dol-E
    /// sprites are hidden or disabled.
    /// </summary>
    private void RefreshUpgrading()
    {
        _curLevel.text = string.Format(LEVEL_FORMAT, _lab.level + 1);
        _timerLabel.text = LocalizerUtility.Localized("LAB_LEVEL_UP_TIMER");

        _timer.Play(_lab.completeTime, OnTimerEnd);

        Utility.SetActive(_upgradingArrow, true);

        _orgLevel.text = string.Format(LEVEL_FORMAT, _lab.level);
        _orgLevel.MakePixelPerfect();
        Utility.SetActive(_orgLevel, true);

        Utility.SetActive(_qualObject, true);
        _qualObject.spriteName = "lab-basement-02";

        if (isMaxLevel)
        {
            _check.spriteName = "lab-icon-on-03";
            _qualification.text = string.Empty;
        }
        else
        {
            _check.spriteName = "lab-icon-off-04";
            _qualification.text = Utility.RemoveColor(_lab.conditionDesc);
            _qualification.color = DISABLE_COLOR;
            _qualLabel.color = DISABLE_COLOR;
        }

        _statusLabel.text = LocalizerUtility.Localized("LAB_UPGRADE");
        _statusLabel.color = DISABLE_COLOR;
        _buySkin.SetActive(false);

        _statusBackground.spriteName = "lab-base-01";

        if (isMaxLevel)
        {
            _leftButton.textLabel.text = LocalizerUtility.Localized("LAB_MAX_LEVEL");
            _leftButton.isEnabled = false;
            _leftButton.textLabel.color = DISABLE_COLOR;

            _rightButton.textLabel.text = LocalizerUtility.Localized("LAB_MAX_LEVEL");
            _rightButton.isEnabled = false;
            _rightButton.textLabel.color = DISABLE_COLOR;
        }
        else
        {
            _leftButton.textLabel.text = string.Format(LocalizerUtility.Localized("LAB_RASEARCH"), _resourceLabNext.requiredMineral);
            _rightButton.textLabel.text = string.Format(LocalizerUtility.Localized("LAB_LEVEL_UP_IMMEDIATE"), _resourceLabNext.immediateUpgradePrice);

            _leftButton.isEnabled = false;
            _rightButton.isEnabled = false;
            _leftButton.textLabel.color = DISABLE_COLOR;
            _rightButton.textLabel.color = DISABLE_COLOR;
        }

        Utility.SetActive(_researchButton, false);
        _researchButton.isEnabled = false;

        _researchButtonLabel.text = LocalizerUtility.Localized("LAB_CANCEL");

        Utility.SetActive(_skinNameBg, false);

        // Consumes the flag set by OnClickLeftBtn so the UPGRADE trigger fires once.
        if (_isUpgradeStarting)
        {
            _isUpgradeStarting = false;
            _labAnimator.SetTrigger("UPGRADE");
        }

        SetLabDolE(false);
    }

    /// <summary>
    /// Research done but not yet collected (client-only state). Only the research button, labelled
    /// as a select action, stays active, and OnClickResearch then moves the screen to WAITING.
    /// </summary>
    private void RefreshResearchEnd()
    {
        _timerLabel.text = LocalizerUtility.Localized("LAB_LEVEL_UP_TIMER");
        _timer.Clear();

        Utility.SetActive(_qualObject, true);

        if (!isMaxLevel)
        {
            _qualObject.spriteName = "lab-base-03";
            _check.spriteName = "lab-icon-on-02";
            _qualification.text = Utility.RemoveColor(_lab.conditionDesc);
            _qualLabel.color = DISABLE_COLOR;
        }
        else
        {
            _qualObject.spriteName = "lab-base-02";
            _check.spriteName = "lab-icon-off-03";
            _qualification.text = string.Empty;
        }
        _qualification.color = DISABLE_COLOR;

        if (isMaxLevel)
        {
            _leftButton.textLabel.text = LocalizerUtility.Localized("GENERIC_500");
        }
        else
        {
            _leftButton.textLabel.text = string.Format(LocalizerUtility.Localized("LAB_RASEARCH"), _resourceLabNext.requiredMineral);
        }
        _leftButton.textLabel.color = DISABLE_COLOR;
        _leftButton.isEnabled = false;

        _rightButton.textLabel.text = string.Format(LocalizerUtility.Localized("LAB_RESEACH_SHORTEN"), _resourceLab.timeReducePrice);
        _rightButton.isEnabled = false;
        _rightButton.textLabel.color = DISABLE_COLOR;

        _statusLabel.text = LocalizerUtility.Localized("LAB_STUDY_END");
        _statusLabel.color = DISABLE_COLOR;

        _statusBackground.spriteName = "lab-base-01";

        Utility.SetActive(_researchButton, true);
        _researchButton.isEnabled = true;
        _researchButtonLabel.text = LocalizerUtility.Localized("LAB_SELECT");

        _buySkin.SetActive(false);
        Utility.SetActive(_skinNameBg, false);
    }

    /// <summary>
    /// Shown once after a level-up completes. It plays the UPGRADE_END trigger, then force-saves
    /// DEFAULT. For example, saved UPGRADING plus server DEFAULT gives UPGRADE_END here; after this
    /// save, the next DEFAULT from the server stays DEFAULT. The widgets keep this layout until the
    /// next Refresh.
    /// </summary>
    private void RefreshUpgradeEnd()
    {
        _timerLabel.text = LocalizerUtility.Localized("LAB_LEVEL_UP_END");
        _timer.Clear();

        Utility.SetActive(_qualObject, true);

        if (isMaxLevel)
        {
            _check.spriteName = "lab-icon-on-03";
            _qualification.text = string.Empty;
        }
        else
        {
            _check.spriteName = _lab.condition ? "lab-icon-check-03" : "lab-icon-checkx-02";
            _qualification.text = _lab.conditionDesc;
            _qualLabel.color = ACTIVE_COLOR_TITLE;
        }

        _statusLabel.text = isMaxLevel ? LocalizerUtility.Localized("LAB_RE_REASRCH") : LocalizerUtility.Localized("LAB_STUDY_END");
        _statusLabel.color = Color.white;

        _leftButton.textLabel.color = _lab.condition ? Color.white : DISABLE_COLOR;
        _rightButton.textLabel.color = Color.white;

        Utility.SetActive(_researchButton, true);
        _researchButton.isEnabled = true;

        _buySkin.SetActive(false);

        if (isMaxLevel)
        {
            _leftButton.textLabel.text = LocalizerUtility.Localized("GENERIC_500");
            _leftButton.isEnabled = false;
            _leftButton.textLabel.color = DISABLE_COLOR;

            _rightButton.textLabel.text = LocalizerUtility.Localized("GENERIC_500");
            _rightButton.isEnabled = false;
            _rightButton.textLabel.color = DISABLE_COLOR;
        }
        else
        {
            _leftButton.textLabel.text = string.Format(LocalizerUtility.Localized("LAB_RASEARCH"), _resourceLabNext.requiredMineral);
            _rightButton.textLabel.text = string.Format(LocalizerUtility.Localized("LAB_LEVEL_UP_IMMEDIATE"), _resourceLabNext.immediateUpgradePrice);
            _leftButton.isEnabled = _lab.condition;
            _rightButton.isEnabled = true;
        }

        Utility.SetActive(_skinNameBg, false);

        _labAnimator.SetTrigger("UPGRADE_END");

        SetState((int)State.DEFAULT, true);

        AudioController.Play(Literals.AUD_BUTTON);
    }

    #region research buttons

    #region left

    /// <summary>
    /// Opens the list of skins obtainable at the current lab level. It does nothing before the
    /// first snapshot arrives.
    /// </summary>
    public void OnClickList()
    {
        if (_lab == null) return;

        _gettableSkinList.Initialize(_lab.level);
    }

    public void OnClickBuySkin()
    {
        if (_lab == null) return;

        _buyInfSkin.Show(_lab);
    }

    /// <summary>
    /// Sends a BUY_INF request with the buying flag set, so the success reply adds the
    /// purchase-complete alert before applying the result.
    /// </summary>
    public void BuySkin()
    {
        _isBuying = true;

        showLoadingAlert(LocalizerUtility.Localized("STORE_WAIT"));
        RequestLab(LabRequest.Type.BUY_INF);
    }

    #endregion

    /// <summary>
    /// Acts by state. In WAITING it asks before a paid re-research. In DEFAULT it starts research.
    /// In RESEARCH_END it switches to WAITING on the client and re-queries after one second. Any
    /// other state does nothing.
    /// </summary>
    public void OnClickResearch()
    {
        if (_lab == null) return;

        if (_state == State.WAITING)
        {
            Panel_Alert alert = GameManager.Get().showAlert(LocalizerUtility.Localized("LAB_RESERACH_AGAIN_CONFIRM"), Panel_Alert.ButtonType.YES_NO, (Panel_Alert panel, int result) =>
            {
                if (result == (int)Panel_Alert.RetValue.YES)
                {
                    // Set only after the player confirms, so a declined dialog leaves the reply
                    // path unchanged.
                    _isReResearching = true;

                    RequestLab(LabRequest.Type.RESEARCH_IMMEDIATE);
                }
            });
            if (alert != null) Utility.SetFrontLayerRecursively(alert.gameObject);
            return;
        }

        if (_state == State.DEFAULT)
        {
            RequestLab(LabRequest.Type.RESEARCH);
            _isResearchStarting = true;
            return;
        }

        if (_state == State.RESEARCH_END)
        {
            _labAnimator.SetTrigger("BUTTON");

            AudioController.Play(Literals.AUD_BUTTON);
            // Not forced, so it is converted. The saved state here is RESEARCH_END rather than
            // RESEARCHING, so WAITING is kept and saved.
            SetState((int)State.WAITING, false);

            StartCoroutine(Reload());
        }
    }

    /// <summary>
    /// In DEFAULT or WAITING it asks to confirm a level-up; other states ignore the click. The
    /// start flag is set as soon as the dialog opens, and RefreshUpgrading consumes it.
    /// </summary>
    public void OnClickLeftBtn()
    {
        switch (_state)
        {
            case State.DEFAULT:
            case State.WAITING:
                {
                    Panel_Alert alert = GameManager.Get().showAlert(LocalizerUtility.Localized("LAB_LEVEL_UP_CONFIRM"), Panel_Alert.ButtonType.YES_NO, (panel, result) =>
                    {
                        if (result == (int)Panel_Alert.RetValue.YES)
                        {
                            RequestLab(LabRequest.Type.LEVEL_UP);
                        }
                    });
                    Utility.SetFrontLayerRecursively(alert.gameObject);

                    _isUpgradeStarting = true;

                    break;
                }
            default:
                break;
        }

    }

    /// <summary>
    /// In DEFAULT or WAITING it offers an instant level-up. In RESEARCHING it offers to shorten the
    /// research time. Other states ignore the click.
    /// </summary>
    public void OnClickRightBtn()
    {
        switch (_state)
        {
            case State.DEFAULT:
            case State.WAITING:
                {
                    // Set before the dialog opens, so a successful reply plays the timed upgrade
                    // effect instead of applying the result at once.
                    _isUpgradeImmediate = true;

                    Panel_Alert alert = GameManager.Get().showAlert(LocalizerUtility.Localized("LAB_LEVEL_UP_NOW_CONFIRM"), Panel_Alert.ButtonType.YES_NO, (panel, result) =>
                    {
                        if (result == (int)Panel_Alert.RetValue.YES)
                        {
                            RequestLab(LabRequest.Type.LEVEL_UP_IMMEDIATE);
                        }
                    });
                    Utility.SetFrontLayerRecursively(alert.gameObject);

                    break;
                }
            case State.RESEARCHING:
                {
                    Panel_Alert alert = GameManager.Get().showAlert(LocalizerUtility.Localized("LAB_RASEARCH_SKIP_CONFIRM"), Panel_Alert.ButtonType.YES_NO, (panel, result) =>
                    {
                        if (result == (int)Panel_Alert.RetValue.YES)
                        {
                            RequestLab(LabRequest.Type.REDUCE_RESEARCH_TIME);
                        }
                    });
                    Utility.SetFrontLayerRecursively(alert.gameObject);

                    break;
                }
            default:
                {
                    break;
                }
        }
    }

    #endregion

    /// <summary>
    /// Called by the timer at completeTime. In WAITING it hides the skin name, disables the
    /// research button and fades the skin preview. In every state it then re-queries the server.
    /// </summary>
    private void OnTimerEnd()
    {
        if (_state == State.WAITING)
        {
            Utility.SetActive(_skinNameBg, false);
            _researchButton.isEnabled = false;
            StartCoroutine(DoSkinTweenAlpha());
        }

        StartCoroutine(Reload());
    }

    /// <summary>
    /// The loop runs exactly once because of the break. It shows the loading alert, waits one
    /// second, then sends a query whose reply hides the alert.
    /// </summary>
    IEnumerator Reload()
    {
        while (true)
        {
            showLoadingAlert();

            yield return new WaitForSeconds(1);

            RequestLabInfo();

            break;
        }
    }

    /// <summary>
    /// Each time the application regains focus the lab state is queried again, so timers and status
    /// match the server.
    /// </summary>
    private void OnApplicationFocus(bool focus)
    {
        if (focus)
        {
            showLoadingAlert();
            RequestLabInfo();
        }
    }

    /// <summary>
    /// Adds a step to the base alert: it is moved to the front layer so it covers this scene's
    /// panels.
    /// </summary>
    public override Panel_Alert showLoadingAlert(string text = null)
    {
        Panel_Alert alert = base.showLoadingAlert(text);
        Utility.SetFrontLayer(alert.gameObject);

        return alert;
    }

    /// <summary>
    /// The flag is cleared before the coroutine starts, so later replies take the normal path.
    /// </summary>
    private void StartUpgradeImmediateEffect()
    {
        _isUpgradeImmediate = false;
        StartCoroutine(UpgradeImmediateEffect());
    }

    /// <summary>
    /// The new _lab is already stored when this runs. After three seconds of animation with the
    /// controls locked, UPGRADE_END is saved; conversion leaves it unchanged. The level rows are
    /// then re-read for the new level, and RefreshUpgradeEnd runs.
    /// </summary>
    IEnumerator UpgradeImmediateEffect()
    {
        _labAnimator.SetTrigger("UPGRADE");

        Utility.SetActive(_researchButton, false);
        _researchButton.isEnabled = false;
        _researchButtonLabel.text = LocalizerUtility.Localized("GENERIC_100");

        _leftButton.isEnabled = false;
        _rightButton.isEnabled = false;
        _buySkinButton.isEnabled = false;
        _leftButton.textLabel.color = DISABLE_COLOR;
        _rightButton.textLabel.color = DISABLE_COLOR;

        Utility.SetActive(_skinNameBg, false);

        yield return new WaitForSeconds(3);

        SetState((int)State.UPGRADE_END, false);
        HandleLevel();
        Refresh();
    }

    /// <summary>
    /// Clears the re-research flag, then runs the skin fade and the effect sequence side by side.
    /// </summary>
    private void StartReResearchEffect()
    {
        _isReResearching = false;

        StartCoroutine(DoSkinTweenAlpha());
        StartCoroutine(ReResearchEffect());
    }

    /// <summary>
    /// Locks all controls, plays RESEARCH for three seconds and then SET for one second, unlocks
    /// them, and only then applies the stored reply through HandleLabResult.
    /// </summary>
    IEnumerator ReResearchEffect()
    {
        _researchButton.isEnabled = false;

        _leftButton.isEnabled = false;
        _rightButton.isEnabled = false;
        _leftButton.textLabel.color = DISABLE_COLOR;
        _rightButton.textLabel.color = DISABLE_COLOR;
        _buySkinButton.isEnabled = false;

        Utility.SetActive(_skinNameBg, false);

        _labAnimator.SetTrigger("RESEARCH");

        yield return new WaitForSeconds(3);

        _labAnimator.SetTrigger("SET");

        yield return new WaitForSeconds(1);

        AudioController.Play(Literals.AUD_BUTTON);

        _researchButton.isEnabled = true;
        _buySkinButton.isEnabled = true;
        _leftButton.isEnabled = true;
        _rightButton.isEnabled = true;
        _leftButton.textLabel.color = Color.white;
        _rightButton.textLabel.color = Color.white;

        HandleLabResult();
    }

    /// <summary>
    /// Plays the alpha tween on the skin preview from its start. After two seconds it rewinds the
    /// tween and disables it, so the next call replays it from the beginning.
    /// </summary>
    IEnumerator DoSkinTweenAlpha()
    {
        _leftSkinTweenAlpha.enabled = true;
        _leftSkinTweenAlpha.ResetToBeginning();
        _leftSkinTweenAlpha.PlayForward();

        yield return new WaitForSeconds(2);

        _leftSkinTweenAlpha.ResetToBeginning();
        _leftSkinTweenAlpha.enabled = false;
    }

    #region State Storage

    /// <summary>
    /// Reads the per-player saved state, returning NONE if nothing has been saved for this player.
    /// </summary>
    public static State GetSavedState()
    {
        string key = LAB_STATE_KEY + GameManager.Get().myPlayer.tplayer.id;
        return (State)PlayerPrefs.GetInt(key, (int)State.NONE);
    }

    #endregion

    #region Lab Doll-E

    /// <summary>
    /// Shuffles [0, 1, 2, 3] by moving a randomly chosen element to the end ten times. For example,
    /// picking position 1 of [0,1,2,3] gives [0,2,3,1]. Each Dol-E sprite then gets a resource path
    /// that ends in its index + 1.
    /// </summary>
    private void InitLabDolE()
    {
        int[] arrs = { 0, 1, 2, 3 };
        _labDolEIdxs = new List<int>(arrs);

        for (int n = 0; n < 10; n++)
        {
            int randN = Random.Range(0, _labDolEIdxs.Count);
            int order = _labDolEIdxs[randN];

            _labDolEIdxs.RemoveAt(randN);
            _labDolEIdxs.Add(order);
        }

        for (int i = 0; i < _labDolEs.Length; i++)
        {
            GameSprite gs = _labDolEs[i];

            gs.resourceSprite = ResourceManager.get().getSprite("Lab_DolE/lab_13c" + (i + 1));
            gs.actionName = SpriteAction.FIXED;
            gs.Play(-1);
        }
    }

    /// <summary>
    /// Hides every Dol-E sprite, then, if show is true, reveals min(level / 5, 3) + 1 of them in
    /// shuffled order. With integer division, level 4 shows 1, level 12 shows 3, and level 15 or
    /// higher shows all 4.
    /// </summary>
    private void SetLabDolE(bool show = true)
    {
        for (int i = 0; i < _labDolEs.Length; i++)
        {
            Utility.SetActive(_labDolEs[i], false);
        }

        if (show)
        {
            int len = Mathf.Min((_lab.level / 5), 3) + 1;
            for (int i = 0; i < len; i++)
            {
                Utility.SetActive(_labDolEs[_labDolEIdxs[i]], true);
            }
        }
    }

    #endregion

    /// <summary>
    /// Fires the animation for the last request type. RESEARCH and LEVEL_UP have triggers, and all
    /// other types play nothing.
    /// </summary>
    private void SetAnimator()
    {
        switch (_labRequestType)
        {
            case LabRequest.Type.RESEARCH:
                {
                    _labAnimator.SetTrigger("RESEARCH");
                    break;
                }
            case LabRequest.Type.LEVEL_UP:
                {
                    _labAnimator.SetTrigger("UPGRADE");
                    break;
                }
            default:
                break;
        }
    }
}

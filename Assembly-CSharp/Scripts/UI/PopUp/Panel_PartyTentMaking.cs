/*
 * Builds a popup for creating a party room: it fills a scrollable grid with one cell per allowed
 * mode, tracks the selected mode and sends a room-creation packet with that mode, a player limit
 * and a password. Init must run first; it calls GetPartyModes to fill _partyModes, then
 * SetCreateMode(0), which rebuilds the player-limit list through ReloadOption. Clicking a cell
 * changes the selection and its highlight, while a cell's info button opens the detail panel.
 * Refresh reapplies the last clicked index and clears the password.
 */
using DEngine;
using System;
using System.Collections.Generic;
using sylefen;
using UnityEngine;

public class Panel_PartyTentMaking : PopupPanel {
    [SerializeField]
    private UIInput _passwordInput;
    [SerializeField]
    private UIPopupList _playerLimitList;

    /// <summary>
    /// Holds a mode ID taken from _partyModes, not an index; OnClickCreate sends it as the room
    /// mode.
    /// </summary>
    private int _createSelectedMode;
    private List<int> _partyModes = new List<int>();

    /// <summary>
    /// Index into _partyModes of the last successfully clicked cell; Refresh passes it back to
    /// SetCreateMode.
    /// </summary>
    private int _lastMode;

    [SerializeField]
    private UIScrollView _modeScrollView;
    [SerializeField]
    private UIGrid _modeGrid;
    [SerializeField]
    private GameObject _modePrefab;

    [SerializeField]
    private GameObject _infoPanel;
    [SerializeField]
    private UILabel _infoModeName;
    [SerializeField]
    private UILabel _infoTime;
    [SerializeField]
    private UILabel _infoPlayerLimits;
    [SerializeField]
    private UILabel _infoRound;
    [SerializeField]
    private UILabel _infoDesc;

    public void Init() {
        _infoPanel.SetActive(false);
        GetPartyModes();

        List<UITexture> modeButtonImages = new List<UITexture>();
        List<UITexture> modeNameImages = new List<UITexture>();

        for (int i = 0; i < _partyModes.Count; ++i) {
            GameObject go = NGUITools.AddChild(_modeGrid.gameObject, _modePrefab);

            InfoModeCell cell = go.GetComponent<InfoModeCell>();
            var texture = cell.background;
            var modeNameTexture = cell.modeNameImage;
            texture.mainTexture = Utility.LoadResource(Constants.Path.MODE_BUTTON_IMAGE_PATH + string.Format(Constants.Path.MODE_BUTTON_IMAGE_NAME_FORMAT, _partyModes[i]), typeof(Texture2D), true) as Texture2D;
            modeNameTexture.MakePixelPerfect();
            modeNameTexture.mainTexture = Utility.LoadResource(Localizer.LocalizingPath() + string.Format(Constants.Path.LOCALIZING_MODE_NAME_IMAGE_PATH, _partyModes[i]), typeof(Texture2D), true) as Texture2D; ;
            modeButtonImages.Add(texture);
            // The first cell starts at full colour and the rest at 0.25 grey, matching the
            // SetCreateMode(0) call after the loop.
            texture.color = i == 0 ? new Color(1f, 1f, 1f) : new Color(0.25f, 0.25f, 0.25f);
            modeNameImages.Add(modeNameTexture);
            modeNameTexture.color = i == 0 ? new Color(1f, 1f, 1f) : new Color(0.25f, 0.25f, 0.25f);
            modeNameTexture.MakePixelPerfect();
            // The TEST mode's name image is raised 25 units, and its info button is hidden further
            // down.
            if (_partyModes[i] == (int)Constants.Mode.eID.TEST) {
                modeNameTexture.transform.localPosition += new Vector3(0f, 25f, 0f);
            }

            cell.modeID = _partyModes[i];
            cell.dragScrollView.scrollView = _modeScrollView;

            // A per-iteration copy, so each click handler keeps its own index rather than sharing
            // the loop variable.
            int _i = i;
            cell.eventTrigger.onClick.Add(new EventDelegate(() => {
                // The highlight changes only when SetCreateMode succeeds; every cell is dimmed,
                // then the clicked one is set back to full colour.
                if (SetCreateMode(_i)) {
                    _lastMode = _i;
                    for (int k = 0, j = 0; k < modeButtonImages.Count && j < modeNameImages.Count; ++k, ++j) {
                        modeButtonImages[k].color = new Color(0.25f, 0.25f, 0.25f);
                        modeNameImages[j].color = new Color(0.25f, 0.25f, 0.25f);
                    }
                    texture.color = new Color(1f, 1f, 1f);
                    modeNameTexture.color = new Color(1f, 1f, 1f);
                }
            }));

            Utility.SetActive(cell.infoButton, _partyModes[i] != (int)Constants.Mode.eID.TEST);
            var evTrigger = cell.infoButton.GetComponent<UIEventTrigger>();
            evTrigger.onRelease.Add(new EventDelegate(() => {
                // Opens info only while the cell's mode ID is still in _partyModes, which
                // GetPartyModes can rebuild.
                if (_partyModes.Contains(cell.modeID))
                    OnClickInfo(cell.modeID);
            }));

            go.SetActive(true);
        }

        // Asks the grid to lay out the cells that were just added.
        _modeGrid.repositionNow = true;
        SetCreateMode(0);
    }

    public void Refresh() {
        SetCreateMode(_lastMode);
        _passwordInput.value = string.Empty;
    }

    public void GetPartyModes() {
        // The list is rebuilt only on a test server or an event channel; otherwise it keeps its
        // earlier contents, which start empty, so Init then creates no cells and SetCreateMode
        // returns false.
        if (GameManager.Get().IsTestServer() || GameManager.Get().channel.type == (int)TChannel.eType.EVENT) {
            _partyModes.Clear();

            List<sylefen.TMode> tModes = GameManager.Get().loginResult.modes;
            // Sorts the login result's own list in place, ascending by its sort field.
            tModes.Sort((TMode A, TMode B) => A.sort.CompareTo(B.sort));
            for (int i = 0; i < tModes.Count; ++i) {
                _partyModes.Add(tModes[i].modeId);
            }

            // Keeps only the IDs that Constants.Mode.IsPartyMode accepts.
            _partyModes.RemoveAll(mode => !Constants.Mode.IsPartyMode(mode));
        }
    }

    public bool SetCreateMode(int idx) {
        if (_partyModes.Count == 0) {
            return false;
        }

        // An index past the end falls back to the first mode; for example, with two modes and a
        // stored index of 3, mode [0] is used.
        if (_partyModes.Count <= idx) {
            idx = 0;
        }
        _createSelectedMode = _partyModes[idx];

        ReloadOption();
        return true;
    }

    private void ReloadOption() {
        int[] limits = Constants.Mode.GetPlayerLimits(_createSelectedMode);

        _playerLimitList.items.Clear();
        for (int i = 0; i < limits.Length; ++i) {
            _playerLimitList.items.Add(string.Format("{0} {1}", limits[i], LocalizerUtility.Localized(Constants.Localizing.LOC_COMMON_PEOPLE)));
        }

        // Preselects the last entry of the limit array, formatted with the
        // specified-number-of-people text.
        _playerLimitList.value = string.Format(Constants.Localizing.LOC_COMMON_SPECIFIED_NUMBER_OF_PEOPLE, limits[limits.Length - 1], LocalizerUtility.Localized(Constants.Localizing.LOC_COMMON_PEOPLE));
    }

    public void OnClickCreate() {
        string peopleStr = LocalizerUtility.Localized(Constants.Localizing.LOC_COMMON_PEOPLE);
        string limitStr = _playerLimitList.value;
        // Strips the localized people word, so "8 people" becomes "8 ". int.TryParse accepts the
        // trailing space, and 8 is used if parsing fails.
        if (!Utility.IsNullOrEmpty(peopleStr)) {
            limitStr = limitStr.Replace(peopleStr, string.Empty);
        }

        int limit;
        if (!int.TryParse(limitStr, out limit)) {
            limit = 8;
        }
            
        Scene_Game.Get().SetController(true);
        CreateSubRoom p = new CreateSubRoom();
        p.name = Constants.Localizing.LOC_GAME_CREATE_ROOM;
        p.mode = _createSelectedMode;
        p.playerLimit = limit;
        // Surrounding whitespace is removed from the password before it is sent.
        p.secret = _passwordInput.value.Trim();

        ClientManager.SendPacket(Packet.Type.CREATE_ROOM, p);
        // Hides this popup after the create request is sent.
        Utility.SetActive(this, false);
    }

    public void OnClickInfo(int modeID) {
        var d = ResourceManager.get().GetGameModeById(modeID);

        _infoModeName.text = LocalizerUtility.L(string.Format(Constants.Localizing.LOC_GAME_MODE_NAME_format, modeID));
        _infoTime.text = LocalizerUtility.L(d.playTime);
        _infoPlayerLimits.text = LocalizerUtility.L(d.reqUserNum);
        // A round count of zero or less shows the infinity label; 3 becomes "3" followed by the
        // localized round word.
        _infoRound.text = d.partyModeRound <= 0 ? Constants.Localizing.LOC_GAME_INFINITY : string.Format("{0} {1}", d.partyModeRound, LocalizerUtility.L(Constants.Localizing.LOC_COMMON_ROUND));
        _infoDesc.text = LocalizerUtility.L(string.Format(Constants.Localizing.LOC_GAME_MODE_EXPLAIN_format, modeID));

        _infoPanel.SetActive(true);
    }

    public void OnClickInfoOK() {
        _infoPanel.SetActive(false);
    }

    public void OnClose() {
        // Re-enables the scene controller, hides the popup and then refreshes the scene.
        Scene_Game.Get().SetController(true);
        Utility.SetActive(this, false);
        Scene_Game.Get().refresh();
    }

    public override bool OnBack() {
        // The back action is consumed only while the popup is open, and false lets other handlers
        // deal with it.
        if (isOpen) {
            OnClose();
            return true;
        }
        return false;
    }
}

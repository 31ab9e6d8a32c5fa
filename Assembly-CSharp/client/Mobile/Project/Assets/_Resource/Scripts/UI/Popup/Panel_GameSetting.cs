/*
 * Fills a room-settings popup from the current room's allowed maps and rounds, lets the host pick
 * new values, and sends them as a SetGameSetting packet. Show builds both dropdowns and records
 * their values, and OnClickOk sends only when either dropdown differs from that record. In
 * DF2_SKILL mode the map dropdown holds episode names and the round dropdown holds localized Lv
 * texts, so GetMapId finds a map id by matching both against the room's modeMaps. In other modes
 * _mapNames follows modeMaps by index, so a name lookup is enough.
 */
using UnityEngine;
using System.Collections.Generic;
using sylefen;

public class Panel_GameSetting : PopupPanel
{   
    [SerializeField] private UISprite _mapImage;
    [SerializeField] private UIScrollablePopupList _mapList;
    [SerializeField] private UIPopupList _roundList;
    [SerializeField] private UISprite _difficulty;

    /// <summary>
    /// Outside DF2_SKILL mode this list stays index-aligned with troom.modeMaps, holding null for
    /// ids that don't resolve, so GetMapId can turn the chosen name back into an id.
    /// </summary>
    private List<string> _mapNames;
    /// <summary>
    /// Dropdown values captured at the end of Show; OnClickOk compares against them to skip sending
    /// an unchanged setting.
    /// </summary>
    private string _currentMapName;
    private string _currentRound;

    public void Show()
    {
        var tRoom = GameManager.Get().room.troom;

        _mapImage.atlas = DataManager.get().gameSettingAtlas;        
        gameObject.SetActive(true);

        _mapNames = new List<string>();
        _mapNames.Clear();
        _mapList.items.Clear();

        var bMap = ResourceManager.get().getMapByID(tRoom.selectedMap);

        // The difficulty sprite is shown only in DF2_SKILL mode when the selected map resolves,
        // e.g. df2Difficulty 3 gives sprite Lv3.
        if (GameManager.Get().room.troom.mode == (int)Constants.Mode.DF2_SKILL && bMap != null)
        {
            if (_difficulty != null)
                Utility.SetActive(_difficulty, true);
            _difficulty.spriteName = string.Format("Lv{0}", bMap.df2Difficulty);
        }
        else
        {
            Utility.SetActive(_difficulty, false);
        }

        var ableMaps = tRoom.modeMaps;

        ResourceMap map;
        // Outside DF2_SKILL each resolved map adds its name; in DF2_SKILL maps are grouped by
        // episode, so an episode appears once however many difficulty variants share it.
        for(int i = 0; i < ableMaps.Count; ++i)
        {
            map = ResourceManager.get().getMapByID(ableMaps[i]);
            if (map == null)
            {
                _mapNames.Add(null);
                continue;
            }

            string mapName = map.name;
            if (tRoom.mode != (int)Constants.Mode.DF2_SKILL)
            {
                _mapNames.Add(mapName);
                _mapList.items.Add(mapName);
                continue;
            }

            string epName = map.GetEpisodeName();
            if (!_mapList.items.Contains(epName))
                _mapList.items.Add(epName);
        }

        // Non-DF2 modes get an extra STR_DF2_CARD_NONE entry, chosen when selectedMap is -1;
        // otherwise the selected map's name is chosen.
        if (tRoom.mode != (int)Constants.Mode.DF2_SKILL)
        {
            _mapList.items.Add(LocalizerUtility.Localized("STR_DF2_CARD_NONE"));
            _mapList.value = tRoom.selectedMap == -1 ? LocalizerUtility.Localized("STR_DF2_CARD_NONE") : bMap.name;
        }
        else if (bMap != null)
        {
            string selectedEpName = bMap.GetEpisodeName();
            // The episode is selected only if it is in the list; otherwise the dropdown value is
            // left unchanged.
            for (int i = 0; i < _mapList.items.Count; ++i)
            {
                if (!_mapList.items[i].Equals(selectedEpName))
                    continue;

                _mapList.value = selectedEpName;
                break;
            }
        }

        _roundList.items.Clear();

        // Round entries are the number plus a localized suffix, e.g. round 5 becomes 5 followed by
        // STR_DF2_LEVEL_1; OnClickOk strips that suffix to parse the number back.
        if (tRoom.mode != (int)Constants.Mode.DF2_SKILL)
        {
            var ableRounds = tRoom.modeRounds;
            for (int i = 0; i < ableRounds.Count; ++i)
                _roundList.items.Add(string.Format("{0}{1}", ableRounds[i], LocalizerUtility.Localized("STR_DF2_LEVEL_1")));
            _roundList.value = string.Format("{0}{1}", tRoom.maxRound, LocalizerUtility.Localized("STR_DF2_LEVEL_1"));
        }
        else if (bMap != null)
        {
            // In DF2_SKILL the second dropdown lists every difficulty found for the selected map's
            // episode.
            var availableDifficulties = this.GetAvailableDifficulty(bMap);
            for(int i = 0; i < availableDifficulties.Count; ++i)
                _roundList.items.Add(LocalizerUtility.Localized(string.Format("Lv{0}", availableDifficulties[i])));
            _roundList.value = LocalizerUtility.Localized(string.Format("Lv{0}", bMap.df2Difficulty));
        } 

        _currentMapName = _mapList.value;
        _currentRound = _roundList.value;
    }

    public void OnClickOk()
    {
        if(_currentMapName.Equals(_mapList.value) && _currentRound.Equals(_roundList.value))
        {
            gameObject.SetActive(false);
            return;        
        }
        
        var packet = new SetGameSetting();
        // DF2_SKILL sends round 0, with the difficulty carried by the map id that GetMapId picks
        // from both dropdowns.
        packet.round = GameManager.Get().room.troom.mode == (int)Constants.Mode.DF2_SKILL ? 0 : int.Parse(_roundList.value.Replace(string.Format("{0}", LocalizerUtility.Localized("STR_DF2_LEVEL_1")), string.Empty));
        packet.map = GetMapId();

        ClientManager.SendPacket(Packet.Type.LEGACY_OPTION_SAVE_BY_HOST_IN_ROOM, packet);
        gameObject.SetActive(false);
    }

    public void OnMapChange()
    {   
        // With fallback 0, a non-DF2 choice that matches no map name, such as the none entry,
        // looks up id 0; a null lookup shows the map_locked sprite.
        ResourceMap resMap = ResourceManager.get().getMapByID(GetMapId(0));    
        _mapImage.spriteName = resMap == null ? "map_locked" : string.Format("{0}", resMap.theme);
        if(GameManager.Get().room.troom.mode != (int)Constants.Mode.DF2_SKILL)
            return;

        _roundList.items.Clear();

        var availableDifficulties = this.GetAvailableDifficulty(resMap);

        for(int i = 0; i < availableDifficulties.Count; ++i)
            _roundList.items.Add(LocalizerUtility.Localized(string.Format("Lv{0}", availableDifficulties[i])));

        // After an episode change the old level text may not be in the new list, so the round
        // value is set to the localized none text.
        _roundList.value = LocalizerUtility.Localized("STR_DF2_CARD_NONE");
    }

    public void OnRoundChange()
    {
        if(GameManager.Get().room.troom.mode != (int)Constants.Mode.DF2_SKILL)
            return;

        ResourceMap resMap = ResourceManager.get().getMapByID(GetMapId());    
        if (_difficulty != null)
            _difficulty.spriteName = string.Format("Lv{0}", resMap.df2Difficulty);
    }

    /// <summary>
    /// In DF2_SKILL returns the first modeMaps entry whose episode name and localized Lv text both
    /// match the dropdowns, else 909 whatever defaultValue is; otherwise returns the modeMaps id at
    /// the index where _mapNames equals the chosen name, else defaultValue.
    /// </summary>
    private int GetMapId(int defaultValue = -1)
    {
        var maps = GameManager.Get().room.troom.modeMaps;
        var mode = GameManager.Get().room.troom.mode;
        
        if(mode == (int)Constants.Mode.DF2_SKILL)
        {            
            for(int i = 0; i < maps.Count; ++i)
            {
                var map = ResourceManager.get().getMapByID(maps[i]);
                if (map == null)
                    continue;
                string epName = map.GetEpisodeName();
                if (epName != _mapList.value)
                    continue;

                if (LocalizerUtility.Localized(string.Format("Lv{0}", map.df2Difficulty)) != _roundList.value)
                    continue;
                
                return map.id;            
            }

            defaultValue = 909;
        }
        else
        {
            for(int i = 0; i < _mapNames.Count; ++i)
            {
                if(!_mapList.value.Equals(_mapNames[i]))
                    continue;

                return maps[i];
            }
        }   
        
        return defaultValue;
    }

    /// <summary>
    /// Collects df2Difficulty of every resolvable modeMaps entry in resMap's episode, in modeMaps
    /// order, keeping duplicates.
    /// </summary>
    private List<int> GetAvailableDifficulty(ResourceMap resMap)
    {
        var maps = GameManager.Get().room.troom.modeMaps;             
        var result = new List<int>();
        ResourceMap map;
        for(int i = 0; i < maps.Count; ++i)
        {
            map = ResourceManager.get().getMapByID(maps[i]);
            if(map == null || map.episode != resMap.episode)
                continue;

            result.Add(map.df2Difficulty);
        }

        return result;
    }

    /// <summary>
    /// Closes the popup and returns false when it is open; returns true when already closed.
    /// </summary>
    public override bool OnBack()
    {
        if(!isOpen)
            return true;
        
        gameObject.SetActive(false);
        return false;
    }
}

/*
 * Stages the effects for episode 3 stages 3 and 4, plays boss skill animations, and runs the
 * custom-map room screen and its server requests. The stage setup methods add prefabs from
 * Resources under worldCanvas or followCamera, keep their animators in the shared fields
 * IntroAnim, IntroAnim2 and Stage4Bg, and then set _stageInited. The clear methods destroy
 * Stage4Bg and drop the "WaveFX_" pool from PoolManager. The skill methods find a unit, cache its
 * child animator named "body" on first use, and fire the trigger named by the skill's data. The
 * custom-room handlers fill dropdowns from room fields, parse the chosen labels back into numbers,
 * and send packets through ClientManager.
 */
using System;
using PathologicalGames;
using UnityEngine;
using Random = UnityEngine.Random;

public partial class Scene_Game : Scene_Base
{
    void InitEP3Stage3Directing()
    {
        var r = Resources.Load("Effect/Ep3Stage3/Human faction Appear", typeof(GameObject)) as GameObject;
        IntroAnim = NGUITools.AddChild(worldCanvas.gameObject, r).GetComponent<Animator>();
        // The two-argument Vector3 leaves z at 0, so the effect sits on the canvas plane at this
        // local position.
        IntroAnim.transform.localPosition = new Vector3(624, 784);

        r = Resources.Load("Effect/Snow", typeof(GameObject)) as GameObject;
        IntroAnim2 = NGUITools.AddChild(worldCanvas.gameObject, r).GetComponent<Animator>();
        IntroAnim2.transform.localPosition = new Vector3(688, 784);

        // This adds a second instance of the same Snow prefab; only the first one's animator is
        // kept, in IntroAnim2.
        var snow = Resources.Load("Effect/Snow", typeof(GameObject)) as GameObject;
        NGUITools.AddChild(worldCanvas.gameObject, snow).GetComponent<SpawnPool>();

        // Set last, after every prefab has been added.
        _stageInited = true;
    }

    void ClearEP3Stage3Directing()
    {
        // The guard skips the removal when no pool with this key is registered, so clearing can
        // run more than once.
        if (PoolManager.Pools.ContainsKey("WaveFX_"))
        {
            PoolManager.Pools.Remove("WaveFX_");
        }
    }

    void UseHarleyQuinnSkill(int unitId, int skillId)
    {
        // find animator which will display skill effects
        var monster = GetUnitByID(unitId);
        if (monster == null)
            return;

        // The animator is cached on the first successful call and reused afterwards, even when a
        // later call passes a different unitId.
        if (_harleyQuinnSkill == null)
        {
            // find a animator
            var animators = monster.GetComponentsInChildren<Animator>();
            Animator find = null;
            // If no child is named "body", the loop still leaves find holding the last animator in
            // the array, and that one is cached. For example, children [shadow, weapon] cache
            // weapon.
            for (int i = 0; i < animators.Length; i++)
            {
                find = animators[i];
                if (find != null && find.gameObject.name == "body")
                    break;
            }

            // find stays null only when the unit has no Animator children; nothing is cached, the
            // method returns below, and the next call searches again.
            if (find != null)
                _harleyQuinnSkill = find;
        }

        if (_harleyQuinnSkill == null)
            return;

        // get skill info        
        var skill = ResourceManager.get().getSkillByID(skillId);
        if (skill == null)
            return;            
                
        var effectTrigger = skill.effectTrigger;
        // A skill with a null or empty trigger name has no animation, so the animator is left
        // untouched.
        if (Utility.IsNullOrEmpty(effectTrigger))
            return;
        
        // change state of animator
        _harleyQuinnSkill.SetTrigger(effectTrigger);            
    }

    System.Collections.IEnumerator Defense2Ep3Stage4Intro()
    {
        var r = Resources.Load("Effect/Ep3Stage4/boss_impact") as GameObject;
        IntroAnim = NGUITools.AddChild(worldCanvas.gameObject, r).GetComponent<Animator>();
        // The position is scaled by 32/28, so (368, 1936, 0) becomes about (420.57, 2212.57, 0).
        IntroAnim.transform.localPosition = new Vector3(368, 1936, 0) * (32.0f/28);
        
        IntroAnim.SetBool("show", true);
        // Speed 1 plays the intro at its normal rate.
        IntroAnim.speed = 1;

        var fb = Resources.Load("Effect/Ep3Stage4/Audience_Boss_FlyBack") as GameObject;
        var fbGo = NGUITools.AddChild(followCamera.gameObject, fb);            
        Stage4Bg = fbGo.GetComponent<Animator>();
        // The fly-back effect is created inactive under followCamera and kept in Stage4Bg, so it
        // can be turned on later; ClearEP3Stage4Directing destroys it.
        fbGo.SetActive(false);

        r = Resources.Load("Effect/Snow") as GameObject;
        NGUITools.AddChild(worldCanvas.gameObject, r).GetComponent<SpawnPool>();
        
        _stageInited = true;
        
        // All the work runs in the coroutine's first step; it never waits across frames.
        yield break;
    }

    System.Collections.IEnumerator Defense2Ep3Stage4Outro()
    {
        // Ends on its first step and does nothing.
        yield break;
    }

    void InitEP3Stage4Directing()
    {
        var r = Resources.Load("Effect/Ep3Stage4/boss_impact", typeof(GameObject)) as GameObject;
        IntroAnim = NGUITools.AddChild(worldCanvas.gameObject, r).GetComponent<Animator>();
        // Unlike Defense2Ep3Stage4Intro, x and y are not scaled by 32/28 here, and z is set
        // directly.
        IntroAnim.transform.localPosition = new Vector3(368f, 1936f, -212.8571f);

        Stage4Bg = NGUITools.AddChild(followCamera.gameObject,
                Resources.Load("Effect/Ep3Stage4/Audience_Boss_FlyBack", typeof(GameObject)) as GameObject).
                GetComponent<Animator>();
        Stage4Bg.gameObject.SetActive(false);

        r = Resources.Load("Effect/Snow", typeof(GameObject)) as GameObject;
        NGUITools.AddChild(worldCanvas.gameObject, r).GetComponent<SpawnPool>();
        
        _stageInited = true;
    }

    void ClearEP3Stage4Directing()
    {
        // Destroying the fly-back object also removes its animator; the null check covers a stage
        // that was cleared without being set up.
        if (Stage4Bg != null)
        {
            // clear effects
            NGUITools.Destroy(Stage4Bg.gameObject);
        }

        if (PoolManager.Pools.ContainsKey("WaveFX_"))
        {
            PoolManager.Pools.Remove("WaveFX_");
        }
    }

    /// <summary>
    /// Works like UseHarleyQuinnSkill but caches its animator in _samuelSkill, so the two bosses'
    /// animators never mix.
    /// </summary>
    void UseSamuelSkill(int unitId, int skillId)
    {
        // find animator which will display skill effects
        var monster = GetUnitByID(unitId);
        if (monster == null)
            return;

        if (_samuelSkill == null)
        {
            // find a animator
            var animators = monster.GetComponentsInChildren<Animator>();
            Animator find = null;
            for (int i = 0; i < animators.Length; i++)
            {
                find = animators[i];
                if (find != null && find.gameObject.name == "body")
                    break;
            }

            if (find != null)
                _samuelSkill = find;
        }

        if (_samuelSkill == null)
            return;

        // get skill info        
        var skill = ResourceManager.get().getSkillByID(skillId);
        if (skill == null)
            return;            
                
        var effectTrigger = skill.effectTrigger;
        if (Utility.IsNullOrEmpty(effectTrigger))
            return;
        
        // change state of animator
        _samuelSkill.SetTrigger(effectTrigger);            
    }

    System.Collections.IEnumerator ShowCredits()
    {
        yield break;
    }        

    public void ClearCredits()
    {
        // The flag is cleared before the null check, so duringCredits reads false even when no
        // credits object exists.
        _duringCredits = false;
        
        if (EndingCredits != null)
            NGUITools.Destroy(EndingCredits.gameObject);
    }

    System.Collections.IEnumerator HeroesEp1Intro()
    {
        yield break;
    }

    System.Collections.IEnumerator HeroesEp1Outro()
    {
        yield break;
    }
    
    System.Collections.IEnumerator ShowIceWallWarning(int level)
    {
        yield break;
    }

    System.Collections.IEnumerator ShowBombEffect(int x, int y, int id)
    {
        yield break;
    }

    public void putItemTile(Vector2 position, int tileID, bool sendPacket = true)
    {
        // The tile is placed locally first; passing sendPacket as false updates the terrain
        // without sending a request.
        terrain.putItemTile(position, tileID);

        if (sendPacket)
        {
            // convert from screen coordinate to grid coordinate
            var packet = new sylefen.Packet(sylefen.Packet.Type.REQ_EPTILE_TRIGGER);
            var result = new sylefen.PutItemTile();
            // The cast binds before the division, so the grid value is integer division truncated
            // toward zero: x = 100.7 gives 100 / 32 = 3, and x = -10 gives 0.
            result.x = (int)position.x / 32;
            result.y = (int)position.y / 32;
            result.tileID = tileID;

            Utility.AppendValue(packet, result);

            ClientManager.SendPacket(packet, true);
        }
    }

    /// <summary>
    /// The three buttons map to zero-based indices 0, 1 and 2 in the request.
    /// </summary>
    public void onClickCustom1() { OnClickCustom(0); }
    public void onClickCustom2() { OnClickCustom(1); }
    public void onClickCustom3() { OnClickCustom(2); }
    
    void OnClickCustom(int idx)
    {
        var packet = new sylefen.Packet(sylefen.Packet.Type.REQ_CUSTOM_GET);
        var c = new sylefen.SelectCustomMap();
        c.idx = idx;
        Utility.AppendValue(packet, c);
        
        ClientManager.SendPacket(packet, true);
    }
    
    public void OnClickCustomSetting()
    {
        customSettingPanel.SetActive(true);
        
        customDesc.value = room.customDesc;
        // Each dropdown is cleared before it is refilled, so reopening the panel does not
        // duplicate entries.
        customMaxPlayers.items.Clear();
        // Seven entries, for 2 through 8 players inclusive, each a number followed by localized
        // text.
        for (int i = 2; i <= 8; i++)
            customMaxPlayers.items.Add(string.Format("{0}{1}", i, LocalizerUtility.Localized("CC9F24C4A197D233FF10C8980477FDA9")));
        customMaxPlayers.value = string.Format("{0}{1}", room.customMaxPlayers, LocalizerUtility.Localized("8C5E7DE1DD2B0CF5E903AA15E098B6E9"));
        
        customHumanSight.items.Clear();
        for (int i = 0; i < _sights.Length; i++) 
            customHumanSight.items.Add(_sights[i]);
        // room.customHumanSight is used as an index into _sights, so it must lie within 0 to
        // _sights.Length - 1.
        customHumanSight.value = _sights[room.customHumanSight];

        customAllowArrow.Value = room.customAllowArrow;
        
        customGameMode.items.Clear();
        // Exactly two game modes, indices 0 and 1, are offered.
        for (int i = 0; i < 2; i++)
            customGameMode.items.Add(LocalizerUtility.L(Constant.GetGameMode(i)));
        customGameMode.value = LocalizerUtility.L(Constant.GetGameMode(room.customGameMode));

        customGameTime.items.Clear();
        for (int i = 0; i < _mins.Length; i++)
            customGameTime.items.Add(LocalizerUtility.L(string.Format("{0}{1}", _mins[i], LocalizerUtility.L("C1E47A6CBA77C694FDE4A21BAEB2A7B3"))));
        customGameTime.value = LocalizerUtility.L(string.Format("{0}{1}", room.customGameTime, LocalizerUtility.L("E1FC92FE3985C39E7085FAD590D22CBA")));
    }
    
    public void OnClickSaveCustomSetting()
    {        
        // The panel is hidden before parsing, so it is already closed if int.Parse throws below.
        customSettingPanel.SetActive(false);

        int maxPlayers = 0;
        int humanSight = 0;
        int gameMode = 0;
        // When this localized string is empty, the max-players label is parsed as a bare number;
        // otherwise the localized text is stripped first. For example, "4" plus the text becomes
        // "4", which parses to 4.
        if (Utility.IsNullOrEmpty(LocalizerUtility.Localized("1A7DC11D57C6130029FF17DC3F35442B")))
            maxPlayers = int.Parse(customMaxPlayers.value);
        else
            maxPlayers = int.Parse(customMaxPlayers.value.Replace(LocalizerUtility.Localized("8C5E7DE1DD2B0CF5E903AA15E098B6E9"), String.Empty));

        // A linear scan; the last matching index wins, and no match leaves humanSight at 0.
        for (int i = 0; i < _sights.Length; i++)
            if (customHumanSight.value == _sights[i])
                humanSight = i;

        // A label that matches neither mode leaves gameMode at 0.
        if (customGameMode.value == LocalizerUtility.L(Constant.GetGameMode(0)))
            gameMode = 0;
        else if (customGameMode.value == LocalizerUtility.L(Constant.GetGameMode(1)))
            gameMode = 1;
        
        // int.Parse throws FormatException if anything other than digits is left after the
        // localized text is removed.
        int gameTime = int.Parse(customGameTime.value.Replace(LocalizerUtility.Localized("C1E47A6CBA77C694FDE4A21BAEB2A7B3"), String.Empty));
            
        var packetType = sylefen.Packet.Type.REQ_CUSTOM_SET;
        var packet = new sylefen.SetCustomSetting();
        packet.desc = customDesc.value;
        packet.maxPlayers = maxPlayers;
        packet.humanSight = humanSight;
        packet.allowArrow = customAllowArrow.Value;
        packet.gameMode = gameMode;
        packet.gameTime = gameTime;
        
        // This SendPacket overload takes the type and the setting object directly, instead of a
        // Packet filled through Utility.AppendValue.
        ClientManager.SendPacket(packetType, packet);
    }

    public void OnCustomSizeDecrease()
    {
        var packet = new sylefen.Packet(sylefen.Packet.Type.REQ_CUSTOM_INCREASE);
        var newVal = new sylefen.IncreaseCustomMapSize();
        // Both size buttons send the same request type; only this flag tells them apart.
        newVal.increase = false;
        
        Utility.AppendValue(packet, newVal);
        ClientManager.SendPacket(packet, true);
    }
    
    public void OnCustomSizeIncrease()
    {
        var packet = new sylefen.Packet(sylefen.Packet.Type.REQ_CUSTOM_INCREASE);
        var newVal = new sylefen.IncreaseCustomMapSize();
        newVal.increase = true;

        Utility.AppendValue(packet, newVal);
        ClientManager.SendPacket(packet, true);
    }

    public void OnCustomClickStartGame()
    {
        Panel_Input_Alert pn = GameManager.Get().showAlert(LocalizerUtility.Localized("2A48E784F7C970B170B682E5A5325727"), Panel_Alert.ButtonType.INPUT,
                                    (Panel_Alert sender, int result) =>
                                    {
                                        // Only result 1 sends a request; any other result closes
                                        // the alert without one.
                                        if (result == 1)
                                        {
                                            var alert = sender as Panel_Input_Alert;
                                            var packet = new sylefen.Packet(sylefen.Packet.Type.REQ_STARTGAME);
                                            var newName = new sylefen.StartGame();
                                            // The name sent is whatever the user typed, which
                                            // starts out as room.name.
                                            newName.fieldName = alert.text;
                                            
                                            Utility.AppendValue(packet, newName);
                                            ClientManager.SendPacket(packet, true);
                                        }
                                    }) as Panel_Input_Alert;
        pn.title = LocalizerUtility.Localized("2FE0A2ACBCE47A9498C8C6F7B32EEB07");
        // Sets the input's starting text after the alert is created; the callback reads it back
        // through alert.text.
        pn.text = room.name;
    }

    /// <summary>
    /// Read-only views of private flags; outside callers can read these states but not change them.
    /// </summary>
    public bool enableController
    {
        get { return _enableController; }
    }

    public bool enableSkillBtn
    {
        get { return _enableSkillBtn; }
    }

    public bool isDuringEffect
    {
        get { return _isDuringEffect; }
    }

    public bool duringCredits
    {
        get { return _duringCredits; }
    }

    public bool mustLeaveAtResult
    {
        get { return _mustLeaveAtResult; }
    }
}

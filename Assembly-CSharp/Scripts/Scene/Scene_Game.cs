/*
 * Drives the game scene's per-frame presentation after the base update. It advances the room by
 * the frame time, then, once a player exists, widens the camera rect, formats the round timer, and
 * scans units for nearby hostiles to set a danger flag and nearest distance. That danger result
 * picks the background track and a tiered warning sprite, while credits or effects can request
 * their own music afterwards. Overlay toggles and helper updates run last.
 */
using UnityEngine;

public partial class Scene_Game : Scene_Base
{
    public override void LateUpdate()
    {
        base.LateUpdate();
        Room room = this.room;
        // The room is advanced even when there is no player yet, so room timing keeps running
        // before the early return.
        room.update(Time.deltaTime);
        if (player == null)
        {
            return;
        }
        // Setting xMin or yMin keeps the opposite edge fixed, so the rect grows 128 to the left,
        // 512 to the right (width grows 128 from xMin, then 512 more), 256 downward and 256
        // upward.
        curCameraRect = followCamera.orthoRect;
        curCameraRect.xMin -= 128f;
        curCameraRect.yMin -= 256f;
        curCameraRect.width += 512f;
        curCameraRect.height += 256f;
        if (room.state == 3 || room.state == 10)
        {
            if (room.mode == 22)
            {
                // The timer is clamped at zero, so it never shows a negative value. With timer
                // 75.37: minutes 1, secondsPart 15, tenths 3, giving "1：15.3".
                float remaining = Mathf.Max(0f, room.timer);
                int minutes = (int)(remaining / 60f);
                int secondsPart = (int)(remaining % 60f);
                int tenths = (int)((remaining - (int)remaining) * 10f);
                roundLabel.text = string.Format("{0:0}：{1:00}.{2}", minutes, secondsPart, tenths);
                roundLabel.color = new Color(1f, 0.25882354f, 0f);
            }
            else
            {
                // Truncating first means 5.9 seconds becomes 5, which already turns the label red.
                int seconds = (int)System.Math.Max(0f, room.timer);
                int minutes = seconds / 60;
                int secondsPart = seconds % 60;
                roundLabel.text = string.Format("{0:0}：{1:00}", minutes, secondsPart);
                UILabel uILabel = roundLabel;
                Color color;
                if (seconds <= 5)
                {
                    color = Color.red;
                }
                else
                {
                    color = Color.white;
                }
                uILabel.color = color;
            }
        }
        // nearestDistance stays at float.MaxValue when nothing hostile is in range, which falls
        // through to the last warning tier below.
        bool inDanger = false;
        float nearestDistance = float.MaxValue;
        for (int index = 0; index < units.Count; index++)
        {
            MovableUnit unit = units[index];
            if (unit == null)
            {
                continue;
            }
            // Only units with enemyTag 1 and bit 8 of state clear count as threats.
            if (unit.unitInfo.enemyTag == 1 && (unit.unitInfo.state & 8) == 0)
            {
                Vector3 offset = player.transform.localPosition - unit.transform.localPosition;
                offset.z = 0f;
                // 422500 is 650 squared, so this range test matches the outermost 650 warning tier
                // without a square root. Z is zeroed first, so only x and y count.
                if (offset.sqrMagnitude < 422500f)
                {
                    nearestDistance = Mathf.Min(nearestDistance, offset.magnitude);
                    inDanger = true;
                }
            }
            // Visibility is set for every non-null unit, whether or not it is hostile.
            Utility.SetActive(unit, player.CanSee(unit));
        }
        // When the player carries the same hostile tag and state, it counts as danger at distance
        // zero, which selects the closest warning tier.
        if (player.unitInfo.enemyTag == 1 && (player.unitInfo.state & 8) == 0)
        {
            inDanger = true;
            nearestDistance = 0f;
        }
        bool checkSpecialMusic = true;
        if (room.isStarted)
        {
            AudioObject currentMusic = AudioController.GetCurrentMusic();
            ResourceMap mapByID = ResourceManager.get().getMapByID(terrain.dataID);
            string defaultBgm;
            string dangerBgm;
            if (mapByID.theme == 14)
            {
                defaultBgm = Module1.nq<string>(651002432u);
                dangerBgm = Module1.no<string>(4258584649u);
            }
            else
            {
                defaultBgm = Module1.np<string>(522251565u);
                dangerBgm = Module1.nr<string>(585165163u);
            }
            if (room.mode == 2 || room.mode == 28 || room.mode == 34 || room.mode == 26)
            {
                defaultBgm = Module1.no<string>(1890523764u);
            }
            if (room.mode == 23)
            {
                defaultBgm = Module1.nq<string>(2279217847u);
            }
            // The bgm choice is made before mode 10 clears inDanger, so in that mode the music
            // still follows danger while the warning sprite stays hidden.
            string bgm = inDanger ? dangerBgm : defaultBgm;
            if (room.mode == 19)
            {
                AudioController.PlayMusic(GameData.Get().plazaBGM);
            }
            else
            {
                // Clearing this flag prevents the credits and effect music below from replacing
                // the track chosen here.
                checkSpecialMusic = false;
                if (room.state == 10)
                {
                    bgm = Module1.no<string>(3278902592u);
                }
                // Distance tiers: under 200, under 400 and under 650 each pick a sprite and start
                // its tween. Anything farther stops the tween.
                if (nearestDistance < 200f)
                {
                    warningSprite.spriteName = Module1.ns<string>(1709389442u);
                    warningSpriteTween.enabled = true;
                }
                else if (nearestDistance < 400f)
                {
                    warningSprite.spriteName = Module1.nr<string>(3330196987u);
                    warningSpriteTween.enabled = true;
                }
                else if (nearestDistance < 650f)
                {
                    warningSprite.spriteName = Module1.np<string>(154507339u);
                    warningSpriteTween.enabled = true;
                }
                else
                {
                    warningSprite.spriteName = Module1.no<string>(2671618736u);
                    warningSpriteTween.enabled = false;
                }
                if (room.mode == 10)
                {
                    inDanger = false;
                }
                Utility.SetActive(warningSprite, inDanger);
                if (currentMusic == null || currentMusic.audioID != bgm)
                {
                    // Whenever the track changes to something other than the default, the playing
                    // track's position is stored. Switching back to the default then resumes it
                    // from bgmTime instead of restarting.
                    if (bgm != defaultBgm && currentMusic != null)
                    {
                        bgmTime = currentMusic.audioTime;
                    }
                    if (bgm == defaultBgm)
                    {
                        AudioController.PlayMusic(bgm, 1f, 0f, bgmTime);
                    }
                    else
                    {
                        AudioController.PlayMusic(bgm);
                    }
                }
            }
        }
        else
        {
            // Before the room starts, both overlays are hidden, and music depends only on mode and
            // terrain.
            Utility.SetActive(panelIceSmell, false);
            Utility.SetActive(warningSprite, false);
            if (room.mode == 18)
            {
                if (terrain.dataID == 5105)
                {
                    AudioController.PlayMusic(Module1.nq<string>(651002432u));
                }
                else if (terrain.dataID == 5107)
                {
                    AudioController.PlayMusic(Module1.no<string>(372314124u));
                }
                else
                {
                    AudioController.PlayMusic(GameData.Get().plazaBGM);
                }
            }
            else if (Constants.Mode.IsPartyMode(room.mode))
            {
                AudioController.StopMusic();
            }
        }
        // This stays true when the room has not started or is in mode 19. These calls run after
        // the ones above, so they are the last music request this frame.
        if (checkSpecialMusic)
        {
            if (duringCredits)
            {
                AudioController.PlayMusic(Module1.np<string>(3020594212u));
            }
            else if (isDuringEffect && !Constants.Defense2Map.Ep3.IsStage4(terrain.dataID) && !Constants.Defense2Map.Extra1.IsStage3(terrain.dataID))
            {
                AudioController.PlayMusic(Module1.no<string>(639657482u));
            }
        }
        if (room.isStarted && !isDuringEffect && (room.mode == 22 || room.mode == 29) && !Constants.Defense2Map.IsStage0(terrain.dataID))
        {
            Utility.SetActive(npcDialog, false);
        }
        grayscale.enabled = showGrayscale;
        _skipCreditsBtn.SetActive(_duringCredits);
        // Only states 2 and 4, or an active effect, keep the black overlay on.
        if (room.state != 4 && room.state != 2 && !isDuringEffect)
        {
            black.SetActive(false);
        }
        UpdateCoupleEffect();
        updateCircleMask();
        // The RPG UI is refreshed only in mode 16, after the shared helpers.
        if (room.mode == 16)
        {
            UpdateRPGUI();
        }
    }
}

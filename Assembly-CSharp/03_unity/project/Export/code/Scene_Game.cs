/*
 * Plays a scripted outro as one coroutine: it adds an animator prefab under the world canvas, then
 * steps it through animation triggers, three dialog lines, music, camera shakes and a camera move,
 * separated by fixed waits. It first sets two boolean fields of the class to true. Dialog hold
 * times come from the global nation setting. The sequence ends by calling OnDefense2OutroEnd with
 * false.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using sylefen;
using Common;
using Global;
using Utils;
using biz;
using GameMessage;
using Newtonsoft.Json;

public partial class Scene_Game : Scene_Base
{
    IEnumerator Defense2OutroEnding()
    {
        _isDuringDefense2Outro = true;
        _mustLeaveAtResult = true;

        GameObject obj = Resources.Load("defense_intro_ending", typeof(GameObject)) as GameObject;

        OutroAnim = (NGUITools.AddChild(worldCanvas.gameObject, obj)).GetComponent<Animator>();
        OutroAnim.transform.localPosition = new Vector3(368, 1936, -212.8571f);

        OutroAnim.SetTrigger("clipStart");

        // Copies the outro's local position and replaces only z, so the camera effect starts at
        // (368, 1936, -2000).
        Vector3 camera_pos;
        camera_pos = OutroAnim.transform.localPosition;
        camera_pos.z = -2000f;
        SetEffectStart(camera_pos, false);

        yield return new WaitForSeconds(2f);

        npcDialog.ShowDialog(LocalizerUtility.Localized("DEFENSE2_OUTRO_TALK_01"), "npc_outro_a", LocalizerUtility.Localized("DEFENSE2_OUTRO_NAME_01"), null, 0, true);

        Global.Nations eCountryCode = Global.GlobalManager.Get().nation;
        float fAnim_time = 0;

        // Only KOREA, TAIWAN and USA set a hold time; any other nation leaves fAnim_time at 0, so
        // the dialog is hidden almost at once.
        if (Global.Nations.KOREA == eCountryCode)
        {
            fAnim_time = 5.5f;
        }
        else if (Global.Nations.TAIWAN == eCountryCode)
        {
            fAnim_time = 6f;
        }
        else if (Global.Nations.USA == eCountryCode)
        {
            fAnim_time = 6f;
        }

        yield return new WaitForSeconds(fAnim_time);

        Utility.SetActive(npcDialog, false);
        OutroAnim.SetTrigger("clipStart2");

        yield return new WaitForSeconds(5.5f);

        npcDialog.ShowDialog(LocalizerUtility.Localized("DEFENSE2_OUTRO_TALK_02"), "npc_outro_b", LocalizerUtility.Localized("DEFENSE2_OUTRO_NAME_02"), null, 0, true);

        // For other nations fAnim_time keeps its previous value, which is 0, so that rule holds
        // for every dialog.
        if (Global.Nations.KOREA == eCountryCode)
        {
            fAnim_time = 2f;
        }
        else if (Global.Nations.TAIWAN == eCountryCode)
        {
            fAnim_time = 6f;
        }
        else if (Global.Nations.USA == eCountryCode)
        {
            fAnim_time = 6f;
        }

        // The music starts while the second dialog is still shown.
        AudioController.PlayMusic("bgm_defense2_outro");

        yield return new WaitForSeconds(fAnim_time);

        Utility.SetActive(npcDialog, false);
        OutroAnim.SetTrigger("clipTalk2");

        yield return new WaitForSeconds(6f);

        npcDialog.ShowDialog(LocalizerUtility.Localized("DEFENSE2_OUTRO_TALK_03"), "npc_outro_b", LocalizerUtility.Localized("DEFENSE2_OUTRO_NAME_03"), null, 0, true);

        if (Global.Nations.KOREA == eCountryCode)
        {
            fAnim_time = 4f;
        }
        else if (Global.Nations.TAIWAN == eCountryCode)
        {
            fAnim_time = 6f;
        }
        else if (Global.Nations.USA == eCountryCode)
        {
            fAnim_time = 6f;
        }

        yield return new WaitForSeconds(fAnim_time);

        Utility.SetActive(npcDialog, false);
        OutroAnim.SetTrigger("clipTalk3");

        yield return new WaitForSeconds(2.3f);

        // Four shakes with the same arguments, spaced 2, 2.2 and 3.7 seconds apart.
        ShakeCamera.Shake(3f, 0.5f);

        yield return new WaitForSeconds(2f);

        ShakeCamera.Shake(3f, 0.5f);
        yield return new WaitForSeconds(2.2f);

        ShakeCamera.Shake(3f, 0.5f);
        yield return new WaitForSeconds(3.7f);

        ShakeCamera.Shake(3f, 0.5f);

        yield return new WaitForSeconds(2.8f);

        OutroAnim.SetTrigger("clipStart3");
        Stage4Bg.SetTrigger("Restore");

        yield return new WaitForSeconds(5f);

        // The target is 64 units above the camera's current local position; after the walk starts,
        // the follow camera is fixed at that target.
        camera_pos = followCamera.transform.localPosition + new Vector3(0, 64f, 0);
        CameraWalking(followCamera.transform.localPosition, camera_pos, 5);

        followCamera.SetFix(true, camera_pos);

        yield return new WaitForSeconds(5.5f);

        Utility.SetActive(defense2_ending, true);

        yield return new WaitForSeconds(4.5f);

        // With KOREA timings this call comes 53 seconds after the coroutine starts; with TAIWAN or
        // USA it comes at 59.5.
        OnDefense2OutroEnd(false);
    }
}

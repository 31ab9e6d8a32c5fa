/*
 * Handles several in-game actions for the game scene: opening the pet selection panel and sending
 * pet summon or unsummon requests, taking screenshots, moving a hidden wall column ahead of the
 * camera, showing boss HP bars, skipping the credits, and showing or hiding the medic panel. The
 * screenshot flow runs from ScreenShot through the Android storage permission checks to
 * OnScreenShot. OnScreenShot starts a coroutine that captures the screen. On Android that
 * coroutine then waits for the file and passes it to AndroidScreenshotPostProc. updateProgress
 * forwards the progress and then rebuilds the hidden wall column from the camera's current
 * position.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using sylefen; // proto

using DG.Tweening;    //DOTween

//Tapjoy, Advertisement
using UnityEngine.Advertisements;

public partial class Scene_Game : Scene_Base
{
    // General
    public void OnClickSelectPet()
    {
        GameObject pet_select_panel = null;

        // Outside the test server, only the test channel in the waiting room may open it
        if (false == GameManager.Get().IsTestServer())
        {
            if (GameManager.Get().channel.type != 2) return;

            if (GameManager.Get().room.state != 0) return;
        }

        // The panel prefab is loaded and instantiated only on the first click and cached in
        // _selectPetPanel, so later clicks reuse and re-activate the same instance.
        if (null == _selectPetPanel)
        {
            pet_select_panel = Resources.Load("UI/Panel_SelectPet", typeof(GameObject)) as GameObject;
            _selectPetPanel = NGUITools.AddChild(gameObject, pet_select_panel).GetComponent<Panel_SelectPet>();
        }

        Utility.SetActive(_selectPetPanel, true);

        _selectPetPanel.RefreshSummonUI();

        refresh();

        // Controller input stays disabled while the panel is open, and nothing in this method
        // turns it back on.
        _enableController = false;
    }

    public void PetSummon()
    {
        // Both pet methods send a PET_REQ packet that differs only in the request type; only the
        // summon request also sets param1.
        Packet req_packet = new Packet();
        req_packet.type = Packet.Type.PET_REQ;

        PetRequest pet_req = new PetRequest();
        pet_req.type = 1;
        pet_req.param1 = 1501;

        Utility.AppendValue(req_packet, pet_req);
        ClientManager.SendPacket(req_packet, true);
    }

    public void PetUnsummon()
    {
        Packet req_packet = new Packet();
        req_packet.type = Packet.Type.PET_REQ;

        PetRequest pet_req = new PetRequest();
        pet_req.type = 3;

        Utility.AppendValue(req_packet, pet_req);
        ClientManager.SendPacket(req_packet, true);
    }

    public void ScreenShot()
    {
        // With the permission granted, the capture starts at once. Otherwise the player either
        // sees an explanation alert whose callback asks for the permission, or the permission is
        // requested directly. Both routes use OnScreenShot on grant.
        if (AndroidManager.IsPermitted(AndroidManager.AndroidPermission.WRITE_EXTERNAL_STORAGE))
        {
            OnScreenShot();
        }
        else
        {
            if (AndroidManager.ShouldShowExplanation(AndroidManager.AndroidPermission.WRITE_EXTERNAL_STORAGE))
            {
                string content = LocalizerUtility.Localized("need_permission");

                GameManager.Get().showAlert(content, Panel_Alert.ButtonType.OKAY, PermissionExplanationCallback);
            }
            else
            {
                AndroidManager.RequestPermission(AndroidManager.AndroidPermission.WRITE_EXTERNAL_STORAGE,
                                                     OnScreenShot,
                                                     NoPermissionToScreenShot);
            }
        }
    }

    /// <summary>
    /// The alert result is ignored, so any button on the explanation alert leads to the permission
    /// request.
    /// </summary>
    public void PermissionExplanationCallback(Panel_Alert alert, int result)
    {
        AndroidManager.RequestPermission(AndroidManager.AndroidPermission.WRITE_EXTERNAL_STORAGE,
                                                     OnScreenShot,
                                                     NoPermissionToScreenShot);
    }

    public void OnScreenShot()
    {
        StartCoroutine(ScreenShotInner());
    }

    public void NoPermissionToScreenShot()
    {

    }

    private IEnumerator ScreenShotInner()
    {
        // The name has one-second resolution, so two captures within the same second get the same
        // name.
        string file_name = DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss");

        string file_path = string.Empty;

        switch (Application.platform)
        {
            case RuntimePlatform.IPhonePlayer:
                {
                    // Unlike the other branches, the iOS path gets no .png extension.
                    file_path = string.Format("{0}/{1}", Application.persistentDataPath, file_name);
                    ScreenCapture.CaptureScreenshot(file_path);
                    Debug.Log(file_path);
                    break;
                }

            case RuntimePlatform.Android:
                {
                    file_path = Utility.Format("{0}/{1}.png", Application.persistentDataPath, file_name);

                    ScreenCapture.CaptureScreenshot(file_path);
                }
                break;

            default:
                {
                    file_path = string.Format("{0}.png", file_name);
                    ScreenCapture.CaptureScreenshot(file_path);
                    Debug.Log(file_path);
                    break;
                }
        }

        // CaptureScreenshot writes the file at the end of the frame rather than during the call,
        // so the coroutine yields before looking for it.
        yield return null;

        if (Application.platform == RuntimePlatform.Android)
        {
            float waitTime = 0f;
            // Polls once per frame and adds up deltaTime until the file appears or 10 seconds
            // pass. If it never appears, post-processing is skipped without any message.
            while (false == File.Exists(file_path) && waitTime < 10f)
            {
                yield return null;
                waitTime += Time.deltaTime;
            }

            if (File.Exists(file_path))
                AndroidScreenshotPostProc(file_path, file_name);
        }
    }

    /// <summary>
    /// Moves the captured file into the target directory and logs its size and path. It then calls
    /// the current Android activity with a scan request built around the new path and finally shows
    /// a completion label.
    /// </summary>
    private void AndroidScreenshotPostProc(string filePath, string fileName)
    {
        string directory_path = "";

        if (false == Directory.Exists(directory_path))
        {
            Directory.CreateDirectory(directory_path);
        }

        // Checked again after CreateDirectory; if the directory still does not exist, an error is
        // posted and the file stays where it was captured.
        if (false == Directory.Exists(directory_path))
        {
            ExceptionHandler.Get().PostError("screenshot_file_missing " + Application.persistentDataPath);
            return;
        }

        string capture_path = string.Format("{0}/{1}", directory_path, fileName);

        // File.Move throws when the destination exists, so an older file with the same name is
        // deleted first.
        if (File.Exists(capture_path))
        {
            File.Delete(capture_path);
        }

        File.Move(filePath, capture_path);

        Utility.Log(new FileInfo(capture_path).Length);
        Utility.Log(capture_path);

        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaClass mediaScannerCnn = new AndroidJavaClass("");

        AndroidJavaObject scanRequest = new AndroidJavaObject("", new object[] { "", mediaScannerCnn.CallStatic<AndroidJavaObject>("", new object[] { capture_path }) });

        activity.Call("", new object[] { scanRequest });

        ShowCenterLabel(LocalizerUtility.Localized("screenshot_done"));
    }

    public void updateProgress(float nowPos)
    {
        _progressPanel.UpdateProgress(nowPos);

        updateInvisibleWalls();
    }

    //Invisible map
    private void updateInvisibleWalls()
    {
        // Each step first restores the tile saved on the previous call and then saves the tile at
        // the new spot before overwriting it with invisibleWall. The column sits 32 units past the
        // camera's right edge, and row i is i*32 above the camera. For example, a camera at x=100
        // with orthoWidth=200 puts every row at x=232, and row 2 at camera y+64.
        for (int i = 0; i < oldInvisibleWalls.Capacity; ++i)
        {
            terrain.setItemTile(oldInvisibleWalls[i].pos, oldInvisibleWalls[i].tile);

            Vector2 invisible_wall_pos = new Vector2(followCamera.transform.position.x + (followCamera.orthoWidth / 2) + 32, followCamera.transform.position.y + (i * 32));
            oldInvisibleWalls[i].tile = terrain.getItemTile(invisible_wall_pos);
            oldInvisibleWalls[i].pos = invisible_wall_pos;

            terrain.setItemTile(invisible_wall_pos, invisibleWall);
        }
    }

    private void ShowBossHp()
    {
        // Units with no resource entry are skipped; only units whose resource data has isBoss set
        // are collected.
        List<MovableUnit> boss_unit = new List<MovableUnit>();

        for(int i =0; i<units.Count; i++)
        {
            MovableUnit unit = units[i];

            ResourceUnit res_unit = ResourceManager.get().getUnitByID(unit.resourceUnit);

            if (res_unit == null)
                continue;

            if (res_unit.isBoss == true)
            {
                boss_unit.Add(unit);
            }
        }

        // All bars are hidden first, so any boss count other than 1 or 2 shows no bar.
        Utility.SetActive(defense2BossHP, false);
        Utility.SetActive(defense2BossHP2[0], false);
        Utility.SetActive(defense2BossHP2[1], false);

        if (boss_unit.Count == 1)
        {
            Utility.SetActive(defense2BossHP, true);
            defense2BossHP.Init(boss_unit[0]);
        }
        else if (boss_unit.Count == 2)
        {
            Utility.SetActive(defense2BossHP2[0], true);
            Utility.SetActive(defense2BossHP2[1], true);

            MovableUnit bossGame = boss_unit[0];
            MovableUnit bossGame2 = boss_unit[1];

            // The boss with the lower resourceUnit ID goes to slot 0. With equal IDs, the second
            // boss found goes to slot 0.
            if (bossGame.resourceUnit < bossGame2.resourceUnit)
            {
                defense2BossHP2[0].Init(bossGame);
                defense2BossHP2[1].Init(bossGame2);
            }
            else
            {
                defense2BossHP2[0].Init(bossGame2);
                defense2BossHP2[1].Init(bossGame);
            }
        }
    }

    public void OnClickSkipCredits()
    {
        // The flag is cleared before the result panel is shown, so repeated clicks show it only
        // once per credits run.
        if (true == _duringCredits)
        {
            _duringCredits = false;

            gameResultPanel.show(this, true);
        }
    }

    public void RefreshMedicPanel()
    {
        // If room, player or unitInfo is missing, the method returns early and the panel keeps its
        // previous visibility.
        if (null == room) return;

        if (null == player) return;
        if (null == player.unitInfo) return;

        TPlayer tplayer = room.GetTPlayerByID(player.unitInfo.playerID);

        // The panel shows only when the player is not dead and the current terrain's dataID counts
        // as an extra map.
        bool is_show = false == player.Contains(UnitState.UNIT_STATE_DEAD) && 
                       (Constants.Defense2Map.IsExtra(terrain.dataID) == true);

        Utility.SetActive(panelMedic, is_show);
    }

    public void OnClickMatchingCancel()
    {
    }

    IEnumerator TimeBonus(string text)
    {
        yield return null;
    }

}

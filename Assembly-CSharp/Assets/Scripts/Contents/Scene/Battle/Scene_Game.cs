/*
 * Two coroutines play the opening camera sequence of a defense stage, so they must run through
 * StartCoroutine. Both hide the players and place an intro animator at a fixed map anchor. They
 * walk and zoom the camera onto the defense2 prefab, then slide that prefab down while its
 * Defense2RandomOrder component is switched off. DefenseStageIntro2 ends on a "LastWall_Zoom"
 * trigger. DefenseStageIntro adds NPC dialogs, a second intro effect and nation-dependent pauses,
 * then calls OnDefense2IntroEnd(false). Each sets _isDuringDefense2Intro at its start and clears
 * it, together with setting _stageInited, only after its last wait.
 */
using System.Collections.Generic;
using Global;
using UnityEngine;


public partial class Scene_Game : Scene_Base
{
    /// <summary>
    /// Shorter variant without dialogs: intro animation, camera approach, prefab slide, then the
    /// final zoom trigger.
    /// </summary>
    private System.Collections.IEnumerator DefenseStageIntro2()
    {
        // Only the last lines of this coroutine clear this flag, so it stays true for the whole
        // sequence.
        _isDuringDefense2Intro = true;

        HidePlayers();

        Vector3 worldPos =
                new Vector3(2416f, 1360f);
        // The z is taken from y by Utility.GetZPos. The later offsets all have z 0, so every point
        // built from worldPos keeps this z.
        worldPos.z = Utility.GetZPos(worldPos.y);


        {// 게임오버 후 재시작 시에 연출 렉걸리는 현상을 최대한 피하기 위해 먼저 에셋 로드부터 해두자
            GameObject prefab = Resources.Load("effect_uiintroICS_control", typeof(GameObject)) as GameObject;
            // IntroAnim is a field, so the SetTrigger calls at the end of the sequence reach this
            // same instance.
            IntroAnim = NGUITools.AddChild(this.worldCanvas.gameObject, prefab)
                                               .GetComponent<Animator>();
            {
                Transform t = IntroAnim.transform;
                t.localPosition = worldPos;
            }
        }
        #region 게임 시작 캐릭터 연출
        Vector3 destPos;
        {
            Vector3 pos = PFNest.Get().prefab_defense2_random.transform.localPosition;

            // With worldPos (2416, 1360), start is (2416+7*32, 1360+14*32) = (2640, 1808).
            Vector3 start = worldPos + new Vector3(7f, 14f) * 32f;

            followCamera.SetFix(true, pos - new Vector3(0f, 1f)); //연출 위 시작 값
            // SetFix is applied both before and after the walk with the same target, so the camera
            // stays pinned one unit below the prefab.
            CameraWalking(start, pos, 1f);
            followCamera.SetFix(true, pos - new Vector3(0f, 1f));
            yield return(new WaitForSeconds(1f));

            SetEffectStart(worldPos + (new Vector3(7f, 14f) * 32f));

            AudioController.PlayMusic("mbgm_u10");

            yield return(new WaitForSeconds(1.1f));
            CameraZoom(143f, 1.1f);
            followCamera.SetFix(true, pos - new Vector3(0f, 1f));
            yield return(new WaitForSeconds(2f));
            #region 강제 조작할 위치
            followCamera.SetFix(true, pos - new Vector3(0f, 1f)); //연출 위 시작 값
            CameraWalking(pos - new Vector3(0f, 1f), pos + new Vector3(0f, 5f), 0.5f);
            // destPos is (2640, 1360+13*32) = (2640, 1776), one 32-unit row below start.
            destPos = worldPos + new Vector3(7f, 13f) * 32f + new Vector3(0f, 0f);

            // The component stays off while the prefab is moved by hand, and is turned back on
            // from inside the callback.
            PFNest.Get().prefab_defense2_random.GetComponent<Defense2RandomOrder>().enabled = false;

            // depth adds up Time.deltaTime across callbacks, which gives the seconds elapsed since
            // the slide began.
            float depth = 0;
            ShakeCamera.Shake(3f, 0.5f);
            StartCoroutine(
                Utility.ProcessByValue(pos, destPos, 6f, (Vector3 t) =>
                {
                    PFNest.Get().prefab_defense2_random.transform.localPosition = t;

                    depth += Time.deltaTime;
                    // Past 3.5 of the 6 seconds, every further callback repeats the stronger
                    // shake, re-enables the component and releases the camera.
                    if (3.5f <= depth)
                    {
                        ShakeCamera.Shake(4f, 2f);
                        PFNest.Get().prefab_defense2_random.GetComponent<Defense2RandomOrder>().enabled = true;
                        followCamera.SetFix(false);
                    }
                })
                );

            // Subtracting (0, -5) pins the camera five units above the prefab's starting position.
            followCamera.SetFix(true, pos - new Vector3(0f, -5f)); //연출 위 시작 값
            // This wait matches the 6-second duration given to ProcessByValue, so the slide has
            // had its full time before the trigger.
            yield return(new WaitForSeconds(6f));
            #endregion
        }
        #endregion

        IntroAnim.SetTrigger("LastWall_Zoom");
        yield return (new WaitForSeconds(1.5f));

        _isDuringDefense2Intro = false;
        // _stageInited is set only once the intro has finished.
        _stageInited = true;
    }

    /// <summary>
    /// Full variant: the same approach and slide, followed by dialogs, a second effect and a series
    /// of camera focus points.
    /// </summary>
    private System.Collections.IEnumerator DefenseStageIntro()
    {
        _isDuringDefense2Intro = true;

        HidePlayers();

        #region 게임 시작 캐릭터 연출
        Vector3 destPos;

        Vector3 pos = PFNest.Get().prefab_defense2_random.transform.localPosition;

        // 연출 할 때 시작 타일 맵 위치 잡기
        Vector3 worldPos =
                new Vector3(2416f, 1360f);
        worldPos.z = Utility.GetZPos(worldPos.y);

        Vector3 start = worldPos + new Vector3(7f, 14f) * 32f;
        {// 게임오버 후 재시작 시에 연출 렉걸리는 현상을 최대한 피하기 위해 먼저 에셋 로드부터 해두자
            GameObject prefab = Resources.Load("effect_uiintroICS_control", typeof(GameObject)) as GameObject;
            IntroAnim = NGUITools.AddChild(this.worldCanvas.gameObject, prefab)
                                               .GetComponent<Animator>();
            {

                Transform t = IntroAnim.transform;
                t.localPosition = worldPos;
            }
        }
        followCamera.SetFix(true, pos - new Vector3(0f, 1f)); //연출 위 시작 값
        CameraWalking(start, pos, 1f);
        followCamera.SetFix(true, pos - new Vector3(0f, 1f));
        yield return(new WaitForSeconds(1f));

        SetEffectStart(worldPos + (new Vector3(7f, 14f) * 32f));

        AudioController.PlayMusic("mbgm_u10");

        yield return (new WaitForSeconds(1.1f));
        CameraZoom(143f, 1.1f);
        followCamera.SetFix(true, pos - new Vector3(0f, 1f));
        yield return(new WaitForSeconds(2f));

        #endregion
        #region 강제 조작할 위치
        followCamera.SetFix(true, pos - new Vector3(0f, 1f)); //연출 위 시작 값
        CameraWalking(pos - new Vector3(0f, 1f), pos + new Vector3(0f, 5f), 0.5f);
        destPos = worldPos + new Vector3(7f, 13f) * 32f + new Vector3(0f, 0f);

        PFNest.Get().prefab_defense2_random.GetComponent<Defense2RandomOrder>().enabled = false;

        float depth = 0;
        ShakeCamera.Shake(3f, 0.5f);
        StartCoroutine(
            Utility.ProcessByValue(pos, destPos, 6f, (Vector3 t) =>
            {
                PFNest.Get().prefab_defense2_random.transform.localPosition = t;

                depth += Time.deltaTime;
                if (3.5f <= depth)
                {
                    ShakeCamera.Shake(4f, 2f);
                    PFNest.Get().prefab_defense2_random.GetComponent<Defense2RandomOrder>().enabled = true;
                    followCamera.SetFix(false);
                }
            })
            );
        yield return(new WaitForSeconds(6f));
        #endregion
        // The trigger goes to the animator stored in IntroAnim, not to the second effect created
        // below.
        IntroAnim.SetTrigger("ScreenButton");

        yield return(new WaitForSeconds(0.7f));

        #region Dialog
        //윌 :: A
        npcDialog.ShowDialog(LocalizerUtility.Localized("defense_intro_01_01"), "defense_intro_01_01_p", LocalizerUtility.Localized("defense_02"), defense: true);

        #region   Duplicated Code A

        #region focus_1
        // pos is reused as a focus point: (2640, 1360+32+11) = (2640, 1403).
        pos = worldPos + new Vector3(7f, 1f) * 32f + new Vector3(0f, 11f);
        followCamera.SetFix(true, pos);
        yield return new WaitForSeconds(4f);
        #endregion

        #endregion
        #endregion

        #region 2번 연출
        {
            // Both buttons are hidden for the rest of the sequence, and nothing in these
            // coroutines shows them again.
            _gachaButton.transform.gameObject.SetActive(false);
            _homeButton.transform.gameObject.SetActive(false);
            GameObject prefab = Resources.Load("effect_uiintro2ICS_control", typeof(GameObject)) as GameObject;
            // This second effect is only a local, and it is destroyed once its zoom has played.
            GameObject tempPrefab = NGUITools.AddChild(this.worldCanvas.gameObject, prefab);
            tempPrefab.transform.localPosition = worldPos;
            Animator anim = tempPrefab.GetComponent<Animator>();

            // The position is read again here, so it reflects where the slide left the prefab.
            Vector3 pos2 = PFNest.Get().prefab_defense2_random.transform.localPosition;

            followCamera.SetFix(true, pos2 + new Vector3(0f, 1f)); //연출 위 시작 값
            anim.SetTrigger("ScreenButton");
            yield return (new WaitForSeconds(1.2f));
            CameraWalking(pos2 + new Vector3(0f, 1f), pos2, 0.3f);
            followCamera.SetFix(true, pos2 - new Vector3(0f, 1f)); //연출 위 시작 값
            CameraZoom(171f, 0.3f);
            yield return(new WaitForSeconds(2.4f));

            #region Dialog

            Utility.SetActive(npcDialog, false);
            CameraZoom(190f, 2.4f);
            Utility.SetActive(npcDialog, false);

            Destroy(tempPrefab);

            yield return(new WaitForSeconds(2.5f));
            #region Dialog
            npcDialog.ShowDialog(LocalizerUtility.Localized("defense_intro_01_02"), "defense_intro_01_02_p", LocalizerUtility.Localized("defense_04"), defense: true);

            #region   Duplicated Code A
            // The nation is read once and decides the length of the focus_1 and focus_3 pauses.
            Nations nation = GlobalManager.Get().nation;
            #region focus_1
            pos = worldPos + new Vector3(7f, 1f) * 32f + new Vector3(0f, 11f);
            followCamera.SetFix(true, new Vector3(pos.x, pos.y + 1f, pos.z));
            yield return(new WaitForSeconds(2.4f));
            #endregion

            #region focus_1
            followCamera.SetFix(true, pos);
            // USA waits 0.7 s, CHINA waits 5 s, and any other nation moves on at once.
            if (Nations.USA == nation)
            {
                yield return new WaitForSeconds(0.7f);
            }
            else if (Nations.CHINA == nation)
            {
                yield return new WaitForSeconds(5.0f);
            }
            #endregion
            #region focus_2
            // focus_2 is (2640, 1360+320+10) = (2640, 1690). The walk starts from the camera's
            // current position.
            followCamera.SetFix(true, worldPos + new Vector3(7f, 10f) * 32f + new Vector3(0f, 10f));

            CameraWalking(followCamera.transform.localPosition, worldPos + new Vector3(7f, 10f) * 32f + new Vector3(0f, 10f), 1.1f);
            yield return (new WaitForSeconds(2.0f));
            #endregion
            #region focus_3
            // focus_3 is (2640, 1722). USA holds here 3 s, CHINA 1 s, and other nations do not
            // wait.
            followCamera.SetFix(true, worldPos + new Vector3(7f, 11f) * 32f + new Vector3(0f, 10f));

            if (Nations.USA == nation)
                yield return new WaitForSeconds(3f);
            if (Nations.CHINA == nation)
                yield return new WaitForSeconds(1f);
            #endregion

            #endregion
            #region focus_4
            // focus_4 is (2640, 1402), one unit below focus_1.
            followCamera.SetFix(true, worldPos + new Vector3(7f, 1f) * 32f + new Vector3(0f, 10f));
            yield return new WaitForSeconds(2.4f);
            #endregion

            #endregion
            #region   Duplicated Code A

            #region focus_6
            followCamera.SetFix(true, worldPos + new Vector3(7f, 1f) * 32f + new Vector3(0f, 11f));
            yield return new WaitForSeconds(2.5f);

            #endregion
            #region focus_5
            followCamera.SetFix(true, worldPos + new Vector3(7f, 11f) * 32f + new Vector3(0f, 10f));
            yield return new WaitForSeconds(1f);

            #endregion

            #endregion
            #endregion
            #region   Duplicated Code A
            #region focus_7
            // pos still holds (2640, 1403) from focus_1.
            followCamera.SetFix(true, pos);
            #endregion

            #endregion

            //루카 :: B
            npcDialog.ShowDialog(LocalizerUtility.Localized("defense_intro_02_03"), "defense_intro_02_03_p", LocalizerUtility.Localized("alpha_01"), defense: true);
            //루카 :: C
            npcDialog.ShowDialog(LocalizerUtility.Localized("defense_intro_02_04"), "defense_intro_02_04_p", LocalizerUtility.Localized("alpha_03"), defense: true);

            #region   Duplicated Code A
            #region focus_7
            // The dialog is hidden before the final bevel animation starts.
            Utility.SetActive(npcDialog, false);
            IntroAnim.SetTrigger("LastWall_Bevel");
            nation = GlobalManager.Get().nation;
            yield return new WaitForSeconds(3.5f);


            // OnDefense2IntroEnd runs before the intro flag is cleared, so during that call the
            // intro still counts as running.
            OnDefense2IntroEnd(false);
            #endregion
            #endregion
        }
        #endregion
        _isDuringDefense2Intro = false;
        _stageInited = true;

        yield break;
    }
}

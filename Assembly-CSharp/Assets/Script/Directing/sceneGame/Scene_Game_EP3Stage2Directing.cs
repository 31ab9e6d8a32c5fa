/*
 * Plays the second-stage intro. After the boss trigger and unveiling, the camera zooms onto the
 * boss at size 150, then is fixed in a wide view at size 320. It walks up 20 units, starts music,
 * walks down 32 units and is fixed there. It settles at size 200 before the directing is cleared
 * and OnDefense2IntroEnd runs.
 */
using System.Collections;
using UnityEngine;

public partial class Scene_Game : Scene_Base
{
    private IEnumerator EP3Stage2IntroDirecting(Vector3 cameraTarget)
    {
        _isDuringDefense2Intro = true;
        InitEP3Stage2Directing();
        SetEffectStart(new Vector3(2020f, 1600f, -2000f), false);
        DJBossSkill.SetTrigger(Module1.nr<string>(2356487771u));
        yield return new WaitForEndOfFrame();

        black.SetActive(false);
        yield return new WaitForSeconds(0.5f);

        ShowPlayersEmoticon(Module1.nq<string>(533655352u), 1);
        yield return new WaitForSeconds(1.2f);

        followCamera.SetTarget(DJBossSkill.gameObject);
        followCamera.GetComponent<Camera>().orthographicSize = 150f;
        yield return new WaitForSeconds(4f);

        terrain.followCamera.SetFix(true, new Vector3(1296f, 1420f, -2000f));
        followCamera.GetComponent<Camera>().orthographicSize = 320f;
        yield return new WaitForEndOfFrame();

        CameraWalking(followCamera.transform.position, followCamera.transform.position + new Vector3(0f, 20f, 0f), 4f);
        yield return new WaitForSeconds(2.8f);

        AudioController.PlayMusic(Module1.ns<string>(3274203621u));
        // The target is 32 units below the current position. SetFix keeps the camera there after
        // the 1 s walk.
        cameraTarget = followCamera.transform.position - new Vector3(0f, 32f, 0f);
        CameraWalking(followCamera.transform.position, cameraTarget, 1f);
        followCamera.SetFix(true, cameraTarget);
        yield return new WaitForSeconds(2.5f);

        followCamera.GetComponent<Camera>().orthographicSize = 200f;
        DF2EP3DirectingClear();
        OnDefense2IntroEnd(false);
    }
}

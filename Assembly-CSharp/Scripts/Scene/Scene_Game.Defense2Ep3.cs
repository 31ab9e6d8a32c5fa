/*
 * Two coroutines run the cutscenes around the second defense stage using fixed timed waits. The
 * outro clears stage-3 directing, plays the outro prefab, shows the black overlay and then calls
 * OnDefense2OutroEnd. The intro clears DF2 directing, sets up stage 4, turns the overlay off, then
 * steers the follow camera through Kim's dialog lines and animator triggers before calling
 * OnDefense2IntroEnd. Each coroutine raises its own "during" flag first.
 */
using UnityEngine;
using System.Collections;

public partial class Scene_Game : Scene_Base {

	#region Defense 2
	/// <summary>
	/// The prefab is spawned under the world canvas at (656, 830), and the effect starts at the
	/// same point with z = -2000. The 11.5-second wait gives trigger "2" time to play before the
	/// screen goes black.
	/// </summary>
	IEnumerator _DF2OutroSeq()
	{
        _isDuringDefense2Outro = true;
        ClearEP3Stage3Directing();

        GameObject ui = (GameObject)Resources.Load("TNEP3Events/EP_3_DF2_EVENT/DF2_Outro_Event", typeof(GameObject));
        OutroAnim = NGUITools.AddChild(worldCanvas.gameObject, ui).GetComponent<Animator>();
        OutroAnim.transform.localPosition = new Vector3(656, 830);
        OutroAnim.SetTrigger("2");
        SetEffectStart(new Vector3(656, 830, -2000), false);
        yield return new WaitForSeconds(11.5f);

        black.SetActive(true);
        // Waiting one frame lets the black overlay render before the end handler runs.
        yield return new WaitForEndOfFrame();

        OnDefense2OutroEnd(false);
    }

    IEnumerator _Kim2IntroSeq()
    {
        _isDuringDefense2Intro = true;
        DF2EP3DirectingClear();
        InitEP3Stage4Directing();

        // The effect starts 192 units below the animator's world position. Every camera and effect
        // point in this sequence forces z to -2000.
        Vector3 pos = IntroAnim.transform.position - new Vector3(0, 192, 0);
        pos.z=-2000;
        SetEffectStart(pos, false);
        // LateUpdate is called directly so the follow camera settles before trigger "1" fires and
        // the overlay is hidden.
        followCamera.LateUpdate();
        IntroAnim.SetTrigger("1");
        yield return new WaitForEndOfFrame();

        black.SetActive (false);
        pos = IntroAnim.transform.position - new Vector3(0, 0, 0);
        pos.z=-2000;
        CameraWalking(followCamera.transform.position, pos, 3f);
        followCamera.SetFix (true, pos);
        yield return new WaitForSeconds (1.5f);

        AudioController.PlayMusic ("test-Event");
        yield return new WaitForSeconds (2.5f);

        followCamera.GetComponent<Camera>().orthographicSize=150f;
        followCamera.SetTarget(IntroAnim.gameObject);
        npcDialog.ShowDialog(LocalizerUtility.Localized ("NGUI_EP_Actor-Kim-Name"), "NGUIActionEP3_Intro_DF2_Kim_D01", LocalizerUtility.Localized("NGUIActionEP3_Intro_DF2_Kim_D01_2"), null, 0, true);

        // The dialog wait depends on the nation: CHINA waits 4s, while TAIWAN and USA wait 6s. Any
        // other nation keeps the previous value, which starts at 0, so its dialog lines advance
        // with no pause.
        Global.Nations nation = Global.GlobalManager.Get().nation;
        float waitTime = 0f;
        if (nation == Global.Nations.CHINA)
            waitTime = 4f;
        else if (nation == Global.Nations.TAIWAN)
            waitTime = 6f;
        else if (nation == Global.Nations.USA)
            waitTime = 6f;
        yield return new WaitForSeconds (waitTime);

        npcDialog.ShowDialog(LocalizerUtility.Localized ("NGUI_EP_Actor-Kim-Name"), "NGUIActionEP3_Intro_DF2_Kim_D02", LocalizerUtility.Localized("NGUIActionEP3_Intro_DF2_Kim_D02_1"), null, 0, true);
        if (nation == Global.Nations.CHINA)
            waitTime = 4f;
        else if (nation == Global.Nations.TAIWAN)
            waitTime = 6f;
        else if (nation == Global.Nations.USA)
            waitTime = 6f;
        yield return new WaitForSeconds (waitTime);

        npcDialog.ShowDialog(LocalizerUtility.Localized ("NGUI_EP_Actor-Kim-Name"), "NGUIActionEP3_Intro_DF2_Kim_D03", LocalizerUtility.Localized("NGUIActionEP3_Intro_DF2_Kim_D03_5"), null, 0, true);
        if (nation == Global.Nations.CHINA)
            waitTime = 4f;
        else if (nation == Global.Nations.TAIWAN)
            waitTime = 6f;
        else if (nation == Global.Nations.USA)
            waitTime = 6f;
        yield return new WaitForSeconds (waitTime);

        Utility.SetActive (npcDialog, false);
        IntroAnim.SetTrigger("2");

        // These offsets use localPosition, unlike the world position used above. The camera holds
        // 32 units above the animator for the 15.5s animation, then moves 32 below it.
        pos = IntroAnim.transform.localPosition + new Vector3 (0, 32, 0);
        pos.z=-2000;
        followCamera.SetFix (true, pos);
        yield return new WaitForSeconds (15.5f);

        pos = IntroAnim.transform.localPosition - new Vector3 (0, 32, 0);
        pos.z=-2000;
        followCamera.SetFix (true, pos);
        followCamera.GetComponent<Camera>().orthographicSize=200f;
        yield return new WaitForEndOfFrame();

        // The shake and the stage-4 background appear together, after the camera widens to size
        // 200.
        ShakeCamera.Shake(5, 1.5f);
        Stage4Bg.gameObject.SetActive(true);
        yield return new WaitForSeconds (3);

        npcDialog.ShowDialog(LocalizerUtility.Localized ("NGUI_EP_Actor-Kim-Name"), "NGUIActionEP3_Intro_DF2_Kim_D04", LocalizerUtility.Localized("NGUIActionEP3_Intro_DF2_Kim_D04_1"), null, 0, true);
        if (nation == Global.Nations.CHINA)
            waitTime = 4f;
        else if (nation == Global.Nations.TAIWAN)
            waitTime = 6f;
        else if (nation == Global.Nations.USA)
            waitTime = 6f;
        yield return new WaitForSeconds (waitTime);

        Utility.SetActive (npcDialog, false);
        yield return new WaitForSeconds (2);

        IntroAnim.SetTrigger("3");
        yield return new WaitForSeconds (2);

        ShakeCamera.Shake(10, 0.5f);
        ShowPlayersEmoticon("NGUIActionEP3_Intro_DF2_Eugene_i3", 3);
        yield return new WaitForSeconds (2.5f);

        // The zoom is set back to 200 before handing off to the intro end handler.
        followCamera.GetComponent<Camera>().orthographicSize=200f;
        OnDefense2IntroEnd(false);
    }
    #endregion
}

/*
 * Part of Scene_Game for Defense2 intros and outros, the field-of-view mask, a DJ boss skill
 * camera sequence and the reply to an input alert. The intro and outro coroutines first clear any
 * stage directing they own, then wait for the end of the frame. After that they report through
 * OnDefense2IntroEnd or OnDefense2OutroEnd with false.
 */
using UnityEngine;
using System.Collections;
using sylefen;

public partial class Scene_Game : Scene_Base {

	IEnumerator Defesne2Ep2BossIntro()
	{
		// StartCoroutine runs up to this yield, so the end notice comes at the end of the current
		// frame rather than inside the caller.
		yield return new WaitForEndOfFrame();

		OnDefense2IntroEnd(false);
	}

	IEnumerator Defense2Ep3Stage3Intro()
	{
		yield return new WaitForEndOfFrame();

		OnDefense2IntroEnd(false);
	}

	IEnumerator Defense2Ep3Stage1Outro()
	{
		ClearEP3Stage1Directing();
		yield return new WaitForEndOfFrame();

		OnDefense2OutroEnd(false);
	}

	IEnumerator Defense2Ep3Stage2Outro()
	{
		ClearEP3Stage2Directing();
		yield return new WaitForEndOfFrame();

		OnDefense2OutroEnd(false);
	}

	IEnumerator PostOnDefense2Ep2Stage2End(bool stopCoroutine)
	{
		yield return new WaitForEndOfFrame();

		ClearEp2Stage2Directing();
		_ep2Stage2Coroutine = null;
	}

	void RestrictingFieldOfView(float range)
	{
		circleMask.range = range;
	}

	IEnumerator ShowDJBossSKill(int bossID, int skillID)
	{
		// Controls and the skill button stay off for the whole sequence, about 1.5 seconds plus a
		// frame, and come back together at the end.
		_duringCameraMoveEffect = true;
		SetController(false);
		SetSkillBtn(false);

		followCamera.SetTarget(DJBossSkill.gameObject);
		// The boss is framed at size 150, then the camera returns to the player at 200, whatever
		// size it had before.
		followCamera.GetComponent<Camera>().orthographicSize = 150f;
		DJBossSkill.SetTrigger("stopIdle");
		yield return new WaitForSeconds(1f);

		DJBossSkill.SetTrigger("startAttack");
		yield return new WaitForSeconds(0.5f);

		followCamera.SetTarget(player.gameObject);
		followCamera.GetComponent<Camera>().orthographicSize = 200f;
		yield return new WaitForEndOfFrame();

		_duringCameraMoveEffect = false;
		SetController(true);
		SetSkillBtn(true);
		// If the coroutine is stopped early, none of these restore steps run and _djSkillCoroutine
		// keeps its value.
		_djSkillCoroutine = null;
	}

	void OnCustomEventInputAlert(Panel_Alert sender, int result)
	{
		if (result != (int)Panel_Alert.RetValue.YES)
			return;

		Panel_Input_Alert alert = sender as Panel_Input_Alert;
		int answer;
		// Sends only for a Panel_Input_Alert whose text parses as an int; e.g. 42 is sent, while
		// abc or an empty entry sends nothing.
		if (alert == null || !int.TryParse(alert.text, out answer))
			return;

		FireCustomEvent customEvent = new FireCustomEvent();
		customEvent.type = Constants.CustomEventType.REQUEST_SUBROOM_SECRET;
		customEvent.@params.Add(answer);
		ClientManager.SendPacket(Packet.Type.FIRE_CUSTOM_EVENT, customEvent);
	}
}

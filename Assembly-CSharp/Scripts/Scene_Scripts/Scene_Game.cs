/*
 * Two coroutines of the game scene: one refreshes unit labels on the world canvas in two passes,
 * the other plays the scripted intro of the second defense mission. Both yield between steps, so
 * each stage runs on a later fixed step or after a timed pause. The intro shows the dialog panel,
 * steps through three NPC messages, then plays voice clips and ends by calling OnDefense2IntroEnd.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using sylefen.Json;
using System.Collections;
using DG.Tweening;

using Random = UnityEngine.Random;
using UnityEngine.UI;
using DG.Tweening.Plugins.Options;

public partial class Scene_Game : Scene_Base
{
	/// <summary>
	/// Turns labels off, then back on one fixed step later, for human-tagged units and, when
	/// withNpcs is true, for units tagged 2.
	/// </summary>
	IEnumerator SetEnemyLabelInformationAll(bool withNpcs)
	{
		yield return new WaitForFixedUpdate();

		int i = 0;
		// The child count is read again on each pass, so it reflects the canvas at that moment.
		while (i < worldCanvas.transform.childCount)
		{
			MovableUnit script = worldCanvas.transform.GetChild (i).GetComponent<MovableUnit> ();
			if (script != null && (Constants.EnemyTag.IsHuman (script.unitInfo.enemyTag) || (withNpcs && script.unitInfo.enemyTag == 2)))
				script.SetLabels(false);
			i++;
		}

		yield return new WaitForFixedUpdate();

		i = 0;
		while (i < worldCanvas.transform.childCount)
		{
			MovableUnit script1 = worldCanvas.transform.GetChild (i).GetComponent<MovableUnit> ();
			if (script1 != null && (Constants.EnemyTag.IsHuman (script1.unitInfo.enemyTag) || (withNpcs && script1.unitInfo.enemyTag == 2)))
				script1.SetLabels(true);
			i++;
		}
	}

	IEnumerator DuringDefense2Intro()
	{
		// Set here; this coroutine does not clear it.
		_isDuringDefense2Intro = true;

		SetEffectStart (new Vector3 (560, 381, -2000), true);

		GameObject obj = Resources.Load ("Prefabs/UIPrefabs/Intro_Animation", typeof(GameObject)) as GameObject;
		IntroAnim = NGUITools.AddChild (worldCanvas.gameObject, obj.gameObject).GetComponent<Animator> ();
		IntroAnim.transform.localPosition = new Vector3 (560, 400);
		IntroAnim.gameObject.SetActive (true);

		yield return new WaitForSeconds (2.0f);

		Utility.SetActive (rpgPanel, true);

		rpgTop.SetActive (false);
		rpgTopLeft.SetActive (false);
		rpgTopRight.SetActive (false);

		Utility.SetActive (npcDialog, true);
		npcDialog.ShowDialog (LocalizerUtility.Localized("special_operation_mission_report"),
			"op_len_xh_def2_card_name_npc",
			LocalizerUtility.Localized("game_begin_desc"),
			null, 0, true);

		Global.Nations nation = Global.GlobalManager.Get ().nation;
		// Starts at 0 and is only changed for the three nations below, so any other nation gets no
		// pause between the messages.
		float waitTime = 0f;

		// For example, TAIWAN waits 8, then 6, then 5 seconds across the three messages, while
		// RUSSIAN waits 3.5 each time.
		if (nation == Global.Nations.RUSSIAN)
			waitTime = 3.5f;
		else if (nation == Global.Nations.TAIWAN)
			waitTime = 8f;
		else if (nation == Global.Nations.USA)
			waitTime = 8f;

		yield return new WaitForSeconds (waitTime);

		npcDialog.ShowDialog (LocalizerUtility.Localized("special_operation_mission_report"),
			"op_len_xh_def2_help_card_name_npc",
			LocalizerUtility.Localized ("op_len_xh_def2_help_desc"),
			null, 0, true);

		if (nation == Global.Nations.RUSSIAN)
			waitTime = 3.5f;
		else if (nation == Global.Nations.TAIWAN)
			waitTime = 6f;
		else if (nation == Global.Nations.USA)
			waitTime = 6f;

		yield return new WaitForSeconds (waitTime);

		npcDialog.ShowDialog (LocalizerUtility.Localized ("attack"),
			"op2_tory_card_name_npc",
			LocalizerUtility.Localized ("shoot_enemy_npc"),
			null, 0, true);

		if (nation == Global.Nations.RUSSIAN)
			waitTime = 3.5f;
		else if (nation == Global.Nations.TAIWAN)
			waitTime = 5f;
		else if (nation == Global.Nations.USA)
			waitTime = 5f;

		yield return new WaitForSeconds (waitTime);

		Utility.SetActive (npcDialog, false);
		Utility.SetActive (rpgPanel, false);

		// The Idle trigger fires only after the dialog and panel are hidden.
		IntroAnim.SetTrigger ("Idle");

		yield return new WaitForSeconds (1.0f);

		AudioController.Play ("op_len_xh_def2_sound_name_commented_npc");

		yield return new WaitForSeconds (1.5f);

		AudioController.Play ("sound_awgm01_voice_02");

		yield return new WaitForSeconds (3.5f);

		// Called with false once the last clip has had 3.5 seconds.
		OnDefense2IntroEnd (false);
	}
}

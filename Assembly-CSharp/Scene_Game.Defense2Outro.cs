/*
 * Two coroutines play a scripted outro. Each raises the outro flag and hides the boss HP display.
 * Each then runs a fixed timeline of dialog lines, animator triggers, sounds, camera shakes and an
 * ending panel, and finally calls OnDefense2OutroEnd(false). OutroSC creates the outro animator
 * from a loaded prefab and uses the player's nation to set how long each dialog line stays up.
 * OutroSC_EmpireDrop shows the ending panel first, for a caller-given time, and reuses the
 * OutroAnim field without creating it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using sylefen;
using sylefen.ADS;
using sylefen.CE;
using DG.Tweening;

public partial class Scene_Game : Scene_Base
{
	/// <summary>
	/// The fixed waits total 25.6 s, plus three dialog waits. For the zero-valued nation these are
	/// 3.5 s each, 36.1 s in all. For TAIWAN or USA they are 6.0, 5.5 and 6.0 s, 43.1 s in all.
	/// </summary>
	private IEnumerator OutroSC(float _duration, bool _tutorial)
	{
		// The flag is raised before the first yield, and neither coroutine clears it.
		_isDuringDefense2Outro = true;

		Utility.SetActive(defense2BossHP, false);

		SetEffectStart(new Vector3(763f, 540f, -2000f), true);

		GameObject BG = Resources.Load(Localized.ns<string>(3491740413u), typeof(GameObject)) as GameObject;
		// The prefab instance is parented under the world canvas, and its Animator is kept in
		// OutroAnim for the later trigger and for OutroSC_EmpireDrop.
		OutroAnim = NGUITools.AddChild(worldCanvas.gameObject, BG.gameObject).GetComponent<Animator>();		
		OutroAnim.transform.localPosition = new Vector3(560,448);		
		OutroAnim.gameObject.SetActive(true);

		yield return new WaitForSeconds(2.0f);

		Utility.SetActive(rpgPanel, true);

		rpgTop.SetActive(false);
		rpgTopLeft.SetActive(false);
		rpgTopRight.SetActive(false);
		Utility.SetActive(npcDialog, true);

		// fDelay is assigned only for the zero-valued nation, TAIWAN and USA. Any other nation
		// keeps the previous value, 0 here, so all three lines advance without waiting.
		float fDelay = 0f;

		npcDialog.ShowDialog(LocalizerUtility.Localized(Localized.no<string>(2827576951u)), Localized.no<string>(141269336u), LocalizerUtility.Localized(Localized.ns<string>(288762605u)), null, 0, true);

		Global.Nations nat = Global.GlobalManager.Get().nation;

		if (nat == 0)
		{
			fDelay = 3.5f;
		}
		else if (nat == Global.Nations.TAIWAN)
		{
			fDelay = 6.0f;
		}
		else if (nat == Global.Nations.USA)
		{
			fDelay = 6.0f;
		}

		yield return new WaitForSeconds(fDelay);

		npcDialog.ShowDialog(LocalizerUtility.Localized(Localized.nr<string>(1771234182u)),Localized.np<string>(3329589903u), LocalizerUtility.Localized(Localized.nr<string>(2182884772u)), null, 0, true);

		if (nat == 0)
		{
			fDelay = 3.5f;
		}
		else if (nat == Global.Nations.TAIWAN)
		{
			// For TAIWAN and USA the second line is held 0.5 s less than the first and third.
			fDelay = 5.5f;
		}
		else if (nat == Global.Nations.USA)
		{
			fDelay = 5.5f;
		}

		yield return new WaitForSeconds(fDelay);

		npcDialog.ShowDialog(LocalizerUtility.Localized(Localized.no<string>(2827576951u)), Localized.nr<string>(510411787u), LocalizerUtility.Localized(Localized.nq<string>(3267886740u)), null, 0, true);

		if (nat == 0)
		{
			fDelay = 3.5f;
		}
		else if (nat == Global.Nations.TAIWAN)
		{
			fDelay = 6.0f;
		}
		else if (nat == Global.Nations.USA)
		{
			fDelay = 6.0f;
		}

		yield return new WaitForSeconds(fDelay);

		//Textbox Hide
		Utility.SetActive(npcDialog, false);
		Utility.SetActive(rpgPanel, false);

		// The trigger fires only after the dialog and panel are hidden.
		OutroAnim.SetTrigger(Localized.no<string>(2402165278u));

		yield return new WaitForSeconds(1f);

		AudioController.Play(Localized.ns<string>(3639156901u));

		yield return new WaitForSeconds(2.5f);

		AudioController.Play(Localized.no<string>(311239585u));

		yield return new WaitForSeconds(3.1f);

		AudioController.Play(Localized.no<string>(4132594704u));

		yield return new WaitForSeconds(2.2f);

		// Shake and sound start together, 8.8 s after the trigger.
		ShakeCamera.Shake(12.0f, 0.7f);

		AudioController.Play(Localized.no<string>(1999419474u));

		yield return new WaitForSeconds(2.7f);

		AudioController.Play(Localized.ns<string>(3674037656u));

		yield return new WaitForSeconds(1.3f);

		AudioController.Play(Localized.no<string>(784851762u));

		AudioController.Play(Localized.no<string>(513667537u));

		yield return new WaitForSeconds(0.5f);

		AudioController.Play(Localized.no<string>(2711758173u));

		yield return new WaitForSeconds(6.3f);

		AudioController.Play(Localized.ns<string>(1454819131u));

		yield return new WaitForSeconds(0.7f);

		AudioController.Play(Localized.ns<string>(1454819131u));

		yield return new WaitForSeconds(1f);

		// The ending panel stays on for 2.3 s before the last sound and the end callback.
		Utility.SetActive(defense2_ending, true);

		yield return new WaitForSeconds(2.3f);

		Utility.SetActive(defense2_ending, false);

		AudioController.Play(Localized.no<string>(412453561u));

		OnDefense2OutroEnd(false);
	}

	/// <summary>
	/// The nation comes from _nation. The ending panel is shown first for _duration seconds, then a
	/// fixed 19.1 s follows, so a _duration of 3 gives 22.1 s.
	/// </summary>
	private IEnumerator OutroSC_EmpireDrop(float _duration, bool _tutorial, Global.Nations _nation)
	{
		_isDuringDefense2Outro = true;

		Utility.SetActive(defense2BossHP, false);
		
		Global.Nations nat = _nation;		

		AudioController.Play(Localized.no<string>(513667537u));

		Utility.SetActive(defense2_ending, true);

		yield return new WaitForSeconds(_duration);	
		
		Utility.SetActive(defense2_ending, false);
						
		AudioController.Play(Localized.ns<string>(3491740413u));

		// OutroAnim is neither created nor checked here, so this coroutine must start after
		// OutroAnim has been assigned, as OutroSC does.
		OutroAnim.SetTrigger(Localized.ns<string>(1157889736u));
		
		SetEffectStart(new Vector3(763f, 540f, -2000f), true);

		yield return new WaitForSeconds(0.5f);

		AudioController.Play(Localized.no<string>(4132594704u));

		AudioController.Play(Localized.no<string>(1999419474u));

		yield return new WaitForSeconds(1f);	

		// Together with the previous wait this gives a 3.3 s gap.
		yield return new WaitForSeconds(2.3f);

		AudioController.Play(Localized.no<string>(311239585u));

		yield return new WaitForSeconds(3.1f);
		
		OutroAnim.SetTrigger(Localized.no<string>(2402165278u));
		
		yield return new WaitForSeconds(1.3f);
		
		AudioController.Play(Localized.ns<string>(3674037656u));

		// This single dialog line stays up for a fixed 3.5 s whatever the nation.
		npcDialog.ShowDialog(LocalizerUtility.Localized(Localized.no<string>(2827576951u)), Localized.no<string>(141269336u), LocalizerUtility.Localized(Localized.ns<string>(288762605u)));

		if (nat == Global.Nations.USA) 
		{				
		} 
		else if (nat == Global.Nations.TAIWAN) 
		{	
		} 
		else 
		{				
		}

		yield return new WaitForSeconds(3.5f);

		ShakeCamera.Shake(12.0f, 0.7f);		
		
		AudioController.Play(Localized.no<string>(2711758173u));
		
		yield return new WaitForSeconds(0.7f);
		
		ShakeCamera.Shake(12.0f, 0.7f);
		
		AudioController.Play(Localized.no<string>(311239585u));
		
		yield return new WaitForSeconds(1.3f);

		// The RPG panel appears after the dialog is already open, and both are hidden together 3.4
		// s later.
		Utility.SetActive(rpgPanel, true);
		
		yield return new WaitForSeconds(2.2f);

		AudioController.Play(Localized.ns<string>(1454819131u));
		
		yield return new WaitForSeconds(0.7f);
		
		AudioController.Play(Localized.no<string>(784851762u));
		
		yield return new WaitForSeconds(0.5f);
		
		//Textbox Hide		
		Utility.SetActive(npcDialog, false);
		Utility.SetActive(rpgPanel, false);

		//Time Delay between animation and UI
		yield return new WaitForSeconds(2.0f);
		
		// Called after a 2.0 s gap that follows hiding the UI.
		OnDefense2OutroEnd(false);
	}		
}

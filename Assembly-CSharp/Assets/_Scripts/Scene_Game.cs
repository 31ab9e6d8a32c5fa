/*
 * Coroutines that run timed sequences for the game scene. The defense-2 outro hides the players,
 * drives the follow camera through fixed points, shakes, a walk and a zoom, then plays the success
 * sound and an effect before calling OnDefense2OutroEnd. Another coroutine flashes rings of the
 * _warnings grid, and two short helpers handle a bomb sprite and delayed camera and sprite
 * updates. The Android screenshot hides the UI panels, captures the screen and restores the panels
 * with a white fade, then polls for the saved file for up to about ten seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using sylefen;
using DG.Tweening;

public partial class Scene_Game : Scene_Base {
	IEnumerator DefenseBoomming2Outro() {
		_isDuringDefense2Outro = true;

		Vector3 origin = new Vector3 (2416, 1360);
		origin.z = Utility.GetZPos (origin.y);

		GameObject introPrefab = Resources.Load ("Defense2Intro", typeof(GameObject)) as GameObject;
		IntroAnim = NGUITools.AddChild (worldCanvas.gameObject, introPrefab).GetComponent<Animator> ();
		IntroAnim.transform.localPosition = origin;

		followCamera.GetComponent<Camera> ().orthographicSize = 166;

		HidePlayersOld ();

		yield return new WaitForSeconds (2.5f);

		// Grid offsets are in 32-pixel cells: (7,11)*32 = (224,352), plus 16 in y, gives origin +
		// (224,368) = (2640,1728).
		Vector3 mcPosition = origin + new Vector3 (7, 11) * 32 + new Vector3 (0, 16);
		followCamera.SetFix (true, mcPosition);

		yield return new WaitForSeconds (2.5f);

		ShakeCamera.Shake (5.0f, 0.5f);

		yield return new WaitForSeconds (0.5f);

		// (7,4)*32 = (224,128) less 10 in y gives (2640,1478); the success effect at the end uses
		// this same point.
		Vector3 endPos = origin + new Vector3 (7, 4) * 32 + new Vector3 (0, -10);
		followCamera.SetFix (true, endPos);

		yield return new WaitForSeconds (0.5f);

		ShakeCamera.Shake (5.0f, 0.5f);

		yield return new WaitForSeconds (0.5f);

		Vector3 right = origin + new Vector3 (7, 10) * 32 + new Vector3 (0, 16);

		// The walk and the zoom both take 3 seconds. The 3.5 second wait lets them finish before
		// SetFix pins the camera at the same point.
		CameraWalking (followCamera.transform.localPosition, right, 3.0f);
		CameraZoom (211, 3.0f);

		yield return new WaitForSeconds (3.5f);

		followCamera.SetFix (true, right);

		yield return new WaitForSeconds (1.0f);

		Utility.SetActive (defense2_ending, true);

		yield return new WaitForSeconds (3.0f);

		Utility.SetActive (defense2_ending, false);

		AudioController.Play ("Defense2_Success");

		{
			Vector3 effectPos = origin;
			effectPos.z = -2000;

			SetEffectStart (effectPos + new Vector3 (7, 4) * 32 + new Vector3 (0, -10), false);
		}

		OnDefense2OutroEnd (false);
	}

	IEnumerator DirectStartDefense2Outro(int level) {
		if (_warnings == null)
			yield break;

		// The ring starts two cells further in for each level, so edges are cut equally from both
		// sides. For level 2 on a 10-wide grid, startX=2 and endX=8.
		int startX = (level - 1) * 2;
		int endX = _warnings.GetLength(0) - startX;
		int endY = _warnings.GetLength(1) - startX;

		// The ring is triggered three times, one second apart.
		for (int count = 0; count < 3; ++count) {
			for (int x = startX; x < endX; ++x) {
				for (int y = startX; y < endY; ++y) {
					// Only cells within two of the current bounds fire. In the level 2 example
					// that is x in {2,3,6,7}, and the same holds for y.
					if (x <= startX + 1 || x >= endX - 2
						|| y <= startX + 1 || y >= endY - 2)
					{
						_warnings[x, y].SetTrigger("on");
					}
				}
			}

			yield return new WaitForSeconds(1.0f);
		}
	}

	IEnumerator PlayBombEffect(int id, int x, int y) {
		GameObject bomb = Instantiate(bombEffectPrefab) as GameObject;
		bomb.transform.SetParent(worldCanvas.transform);
		bomb.SetActive(true);

		GameSprite bombSprite = bomb.GetComponent<GameSprite>();
		// Only id 1 assigns and plays the explode animation. Other ids show the prefab as
		// instantiated.
		if (id == 1) {
			bombSprite.resourceSprite = ResourceManager.Get().getSprite("ZombieWallExplode_0_0");
			bombSprite.actionName = "ZombieWallExplode_0_0";
			bombSprite.Play(0);
		}
		// Converts cell to pixel centre with y flipped from the top. With height 640, cell (2,3)
		// maps to (80,528).
		bombSprite.SetOriginPosition(new Vector3(x * 32 + 16, terrain.mapBounds.height - (y * 32 + 16)));

		yield return new WaitForSeconds(0.2f);

		Destroy(bomb);
	}

	IEnumerator HideZombieAttackSprite()
	{
		yield return new WaitForSeconds(0.45f);

		Utility.SetActive(zombieAttackSprite, false);
	}

	IEnumerator DelayedSetCameraToTarget()
	{
		yield return new WaitForSeconds(0.01f);

		SetCameraToTarget();
	}

	IEnumerator AndroidScreenshot()
	{
		BoxCollider bc = _screenShotButton.GetComponent<BoxCollider>();
		// Disabling the collider blocks repeat presses until it is re-enabled after the fade.
		bc.enabled = false;

		Utility.SetActive(commonPanel, false);
		Utility.SetActive(inGamePanel, false);
		Utility.SetActive(rpgPanel, false);
		Utility.SetActive(chattingManager, false);

		Utility.SetActive(_badgeSprite, true);

		// Waiting three frames lets the hidden panels and shown badge render before capture.
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		string picturesPath = Application.persistentDataPath;

		var date = System.DateTime.Now;
		var name = string.Format("ss_{0}{1}{2}_{3}{4}{5}.png",
				date.Year,
				date.Month,
				date.Day,
				date.Hour,
				date.Minute,
				date.Second);

		var fullPath = System.IO.Path.Combine(picturesPath, name);

		bool success = true;

		try
		{
			Utility.Log(string.Format("ss path : {0}", fullPath));
			Application.CaptureScreenshot (name);
		}
		catch(System.Exception e)
		{
			Utility.LogException (e);
			success = false;
		}

		// success only means CaptureScreenshot did not throw, because the file is written later.
		ShowCenterLabel (LocalizerUtility.Localized (success ? "LID_POPUPTEXT_160" : "LID_POPUPTEXT_161"));

		Utility.SetActive(commonPanel, true);
		Utility.SetActive(inGamePanel, true);
		Utility.SetActive(rpgPanel, true);
		Utility.SetActive(chattingManager, true);

		Utility.SetActive(_badgeSprite, false);
		refresh();

		Utility.SetActive(_whiteOutSprite, true);
		_whiteOutSprite.GetComponent<TweenAlpha>().ResetToBeginning();

		TweenAlpha.Begin(_whiteOutSprite.gameObject, 0.3f, 0.0f);
		yield return new WaitForSeconds(0.30f);
		Utility.SetActive(_whiteOutSprite, false);

		_whiteOutSprite.color = new Color(255f, 255f, 255f, 255f);
		bc.enabled = true;
		float waitTime = 0f;

		// Checks once per frame and adds deltaTime each time. Post-processing runs only if the
		// file appears within 10 seconds. The final label is shown in either case.
		while (true)
		{
			if (File.Exists(fullPath))
			{
				AndroidScreenshotPostProc(fullPath, name);
				break;
			}

			yield return new WaitForEndOfFrame();

			waitTime += Time.deltaTime;
			if (waitTime > 10f)
				break;
		}

		ShowCenterLabel (LocalizerUtility.Localized ("LID_POPUPTEXT_257"));

		StartCoroutine(ResetPlayersLabel(true));
	}
}

/*
 * Each frame, places indicator sprites around the screen edge pointing toward players chosen by
 * smellMode. Default mode picks allies with enemyTag 0, ice mode picks those that also have state
 * bit 0x80 set, medic mode picks dead players whose enemyTag is not 1, and target mode picks ids
 * added through AddTarget. Observers and players closer than a set distance are skipped. Sprites
 * left over are hidden, and the local player and unit list come from scene.
 */
using UnityEngine;
using sylefen;
using System.Collections.Generic;

public class Panel_Smell : MonoBehaviour {
	public static readonly int SMELL_MODE_DEFAULF = 0;
	public static readonly int SMELL_MODE_ICE = 1;
	public static readonly int SMELL_MODE_MEDIC = 2;
	public static readonly int SMELL_MODE_TARGET = 3;

	public Scene_Game scene;
	public UISprite[] sprites;
	public int smellMode;
	
	/// <summary>
	/// Only changed through AddTarget and ClearTarget, which both do nothing unless smellMode is
	/// target mode; duplicate ids are kept.
	/// </summary>
	private List<long> targetIds = new List<long>();
	
	// Use this for initialization
	void OnEnable () {
		// Fades the panel in from 0 to 1 over 0.3 seconds each time it is enabled.
		TweenAlpha ta = TweenAlpha.Begin(this.gameObject, 0.3f, 1.0f);
		ta.from = 0.0f;
	}
	
	// Update is called once per frame
	void Update () {
		MyPlayerUnit my = scene.player;
		int spriteIndex = 0;

		for(int i = 0; i < scene.units.Count; i++) {
			MovableUnit m = scene.units[i];
			if(m == null)
				continue;

			PlayerUnit p = m.GetComponent<PlayerUnit>();

			if(smellMode == SMELL_MODE_DEFAULF) {
				if(p == null || p == my)
					continue;
				if(p.unitInfo.enemyTag != 0)
					continue;
			} else if(smellMode == SMELL_MODE_ICE) {
				if(p == null || p == my)
					continue;
				if(p.unitInfo.enemyTag != 0)
					continue;
				if((p.unitInfo.state & 0x80) == 0)
					continue;
			} else if(smellMode == SMELL_MODE_MEDIC) {
				if(p == null || p == my)
					continue;
				if(!p.Contains(UnitState.UNIT_STATE_DEAD))
					continue;
				if(p.unitInfo.enemyTag == 1)
					continue;
			} else if(smellMode == SMELL_MODE_TARGET) {
				if(p == null || p == my)
					continue;
				if(!targetIds.Contains(p.unitInfo.playerID))
					continue;
			}

			// ObserverCheck returns true for a null unit, so with an unrecognised smellMode, units
			// without a PlayerUnit are skipped here.
			if(ObserverCheck(p))
				continue;
			// At most sprites.Length players get an indicator; later matches in unit order are
			// dropped.
			if(spriteIndex >= sprites.Length)
				break;

			Vector3 targetPos = p.transform.localPosition - my.transform.localPosition;
			// Distances are compared squared: 45000 is about 212 units in medic mode and 90000 is
			// 300 units otherwise, so nearer players get no indicator.
			if(smellMode == SMELL_MODE_MEDIC) {
				if(targetPos.sqrMagnitude < 45000.0f)
					continue;
			} else if(targetPos.sqrMagnitude < 90000.0f) // 300
				continue;

			// 각도
			float targetAngle = Vector3.Angle(Vector3.right, targetPos);
			Vector3 targetNormal = Vector3.Cross(Vector3.right, targetPos);
			// Vector3.Angle is unsigned, 0 to 180; the sign of the cross product's z flips it for
			// targets below, so a target straight down gives -90.
			targetAngle *= targetNormal.z < 0 ? -1 : 1;
			
			float angle = targetAngle;

			// 출력
			Utility.SetActive(sprites[spriteIndex], true);
			// Rotation is reset first so that the angle + 180 turn below is absolute rather than
			// added to last frame's rotation.
			sprites[spriteIndex].transform.localRotation = Quaternion.identity;

			// Puts the sprite on an ellipse with radius 300 across and 250 up; angle 90 gives (0,
			// 250).
			sprites[spriteIndex].transform.localPosition = new Vector3(Mathf.Cos(angle / 180.0f * Mathf.PI) * 300, Mathf.Sin(angle / 180.0f * Mathf.PI) * 250.0f);

			sprites[spriteIndex].transform.RotateAround(sprites[spriteIndex].transform.position, Vector3.forward, angle + 180.0f);
			spriteIndex++;
		}

		for(; spriteIndex < sprites.Length; spriteIndex++) {
			Utility.SetActive(sprites[spriteIndex], false);
		}
	}

	private bool ObserverCheck(PlayerUnit unit) {
		if (unit == null)
			return true;

		// A unit without unitInfo is not treated as an observer and stays visible.
		if (unit.unitInfo == null)
						return false;

		long playerId = unit.unitInfo.playerID;
		var observers = Scene_Game.Get ().room.troom.observers;

		for (int i = 0; i < observers.Count; i++) {
			if(observers[i].id == playerId)
				return true;		
		}

		return false;
	}

	public void AddTarget(long targetId) {
		if(smellMode != SMELL_MODE_TARGET)
			return;
		
		targetIds.Add(targetId);
	}
	
	public void ClearTarget() {
		if(smellMode != SMELL_MODE_TARGET)
			return;
		
		targetIds.Clear();
	}
}
